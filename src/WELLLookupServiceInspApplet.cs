using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Navigator;
using Welririx.Core.Data;
using Welririx.Core.Exceptions;
using Welririx.UI.Web.Hierarchy;
using Welririx.Core.Messages;
using Welririx.Core.Summary;
using Welririx.Validation.UI;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.Security.Authentication;
using Welririx.Security.Authorization;
using Welririx.UI.Web.Resources;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet for water well lookup service inspection
	/// </summary>
	public class WELLLookupServiceInspApplet : LookupServiceInspApplet
	{
		/// <summary>
		/// Path to page that will be displayed in right hand frame for the same URL as the
		/// qs. Can also specify full URL.
		/// </summary>
		protected override string PageUrl
		{
			// A user control (.ascx), not an .aspx page, rooted at PagePath.
			get { return PagePath + "/WaterWell/WELLLookupServiceInsp.ascx"; }
		}

		/// <summary>
		/// 40-> from the constants file of asset to uniquely define the asset type.
		/// </summary>
		protected override int m_AssetType
		{
			// Must equal the 40 used by WELLInspectionTypeApplet and
			// WELLServiceInspIndexInfoApplet.
			get { return 40; }
		}

		/// <summary>
		/// Deletes the Selected Inspection, with Required mods to work with WELL's Component
		/// </summary>
		/// <param name="InspKey"></param>
		/// <returns></returns>
		protected override Welririx.Core.Result DeleteInspection(int InspKey)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// The cast throws InvalidCastException if the component created for this moniker does
			// not implement IWELLServiceInspection.
			IWELLServiceInspection ServInsp = (IWELLServiceInspection) this.NewComponent("Welririx.AssetManagement.Water.WELLServiceInspection", this.CurrentUser);
			// The key is stored as the InspectionNumber before loading.
			ServInsp.InspectionNumber = InspKey;
            res = ServInsp.LoadByKey();
            // Deletes only after a successful load that found a record. A missing record returns
            // the load result and deletes nothing.
            if(res.IsSuccess && !(res.IsNoDataFound))
            {                
                res = ServInsp.Delete();
            }
			// Either the delete result or, when nothing was deleted, the load result.
			return res;
		}
	}
}
