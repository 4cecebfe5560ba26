/*
 * Points the base service-inspection lookup applet at its lookup control and asset type. It
 * deletes an inspection by first loading the water meter component inspection with the given
 * number.
 */
namespace Welririx.AssetManagement.Water
{	
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	using Welririx.UI.Web.Controls;
	
	/// <summary>
	/// Summary description for WMCLookupServiceInspApplet.
	/// </summary>
	public class WMCLookupServiceInspApplet : LookupServiceInspApplet
	{
		protected override string PageUrl						{get{return PagePath + "/WaterComponent/WMCLookupServiceInsp.ascx";}}						
		protected override int m_AssetType						{get{return 119;}}

		#region methods	

		#region DeleteInspection
		protected override Result DeleteInspection(int InspKey)
		{
			Result result = Result.Success;

			IWMCServiceInspection objServiceInsp = (IWMCServiceInspection)NewComponent("Welririx.AssetManagement.Water.WMCServiceInspection", CurrentUser);
			objServiceInsp.InspectionNumber = InspKey;

			result = objServiceInsp.LoadByKey();
			// Delete runs only when the load succeeded and found a row; if no inspection is found,
			// the load result is returned and nothing is deleted.
			if (result.IsSuccess && !result.IsNoDataFound)
			{
				result = objServiceInsp.Delete();
			}
			return result;
		}
		#endregion
		#endregion	
	}
}
