/*
 * Points the shared inspection lookup applet at the water lookup user control and asset type, and
 * deletes one water service inspection by key.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;
	using Welririx.UI.Web.Framework;

	/// <summary>
	/// Summary description for WMRLookupServiceInspApplet.
	/// </summary>
	public class WMRLookupServiceInspApplet : LookupServiceInspApplet
	{
		#region Protected Methods
		protected override string PageUrl 
		{	get { return PagePath + "/WaterRegister/WMRLookupServiceInsp.ascx"; } }
		
		protected override int m_AssetType 
		{	get { return 118; }	}

		/// <summary>
		/// Loads the inspection whose InspectionNumber equals InspKey and deletes it only if the
		/// load succeeded and found data. When no row matches, Delete is not called and the load's
		/// result is returned.
		/// </summary>
		protected override Result DeleteInspection(int InspKey)
		{
			Result aResult = Result.Success;
    
			//Delete Service Inspection
			IWMRServiceInspection aSInspection = (IWMRServiceInspection)NewComponent("Welririx.AssetManagement.Water.WMRServiceInspection", CurrentUser);
			aSInspection.InspectionNumber = InspKey;
			aResult = aSInspection.LoadByKey();
			if (aResult.IsSuccess && ! aResult.IsNoDataFound)
			{
				aResult = aSInspection.Delete();
			}
			return aResult;
		}
		#endregion
	}
}
