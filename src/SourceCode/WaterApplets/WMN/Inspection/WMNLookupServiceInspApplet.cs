/*
 * Adapts the service-inspection lookup to water mains. It supplies the page path and asset-type
 * code, and deletes an inspection by loading it by key first.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Common.Data;
using Welririx.UI.Web;
using Welririx.Utility;
using Welririx.Property;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WMNLookupServiceInspApplet : LookupServiceInspApplet
	{
		protected override Welririx.Core.Result DeleteInspection(int InspKey)
		{
			Result Res = Result.Success;
			IWMNServiceInspection Insp = (IWMNServiceInspection)NewComponent("Welririx.AssetManagement.Water.WMNServiceInspection", CurrentUser);
			Insp.InspectionNumber = InspKey;
			// Delete runs only when the load succeeded and found a row. A missing inspection
			// returns the load Result, including its no-data flag, without deleting anything.
			Res = Insp.LoadByKey();
			if(Res.IsSuccess && !Res.IsNoDataFound)
				Res = Insp.Delete();
			return Res;
		}

		protected override string PageUrl 
		{
			get {return PagePath + "/WaterMain/WMNLookupServiceInsp.ascx";}
		}

		protected override int m_AssetType
		{
			get {return 41;}
		}
     }
}
