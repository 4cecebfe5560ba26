using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Applet;
using Welririx.Applet.Controller;
using Welririx.Applet.View;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSLookupServiceInspApplet

	/// <summary>WPSLookupServiceInspApplet applet class.</summary>
	public class WPSLookupServiceInspApplet : LookupServiceInspApplet 
	{
		protected override string PageUrl { get { return PagePath + "/WaterPumpStation/WPSLookupServiceInsp.ascx"; } }
		protected override int m_AssetType {get {return (int) AssetType.WPS;}}
		
		/// <summary>Deletes the selected Inspection </summary>
		/// <returns>Result of the operation.</returns>
		protected override Result DeleteInspection(int InspKey)
		{
			Result res = Result.Success;
			IWPSServiceInspection entInsp = (IWPSServiceInspection) NewComponent("Welririx.AssetManagement.Water.WPSServiceInspection",CurrentUser);
			//No need to fetch all selected inspections. Delete just one since there will be
			//just one selected inspection.
			entInsp.InspectionNumber = InspKey;
			// Delete runs only when the load succeeded and found the row. A missing inspection
			// returns the load result and deletes nothing.
			res = entInsp.LoadByKey();
			if (res.IsSuccess && !res.IsNoDataFound)
				res = entInsp.Delete ();
			return res;
		}
	}
	
	#endregion
}
