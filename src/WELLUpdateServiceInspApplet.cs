using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Exceptions;
using Welririx.UI.Web.Hierarchy;
using Welririx.Core.Messages;
using Welririx.Core.Resources;
using Welririx.Core.Summary;
using Welririx.Core.BusinessComponents;
using Welririx.Validation.UI;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Controls;
using Welririx.Security.Authentication;
using Welririx.Security.Authorization;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLUpdateServiceInspApplet.
	/// </summary>
	public class WELLUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		#region Page
		
		/// <summary>
		/// Path to page that will be displayed in right hand frame for the same URL as the
		/// qs. Can also specify full URL.
		/// </summary>
		protected override string PageUrl
		{
			// Must end in the same file name that m_PAGE_UPDATESERVINSPNAME returns.
			get { return PagePath + "/WaterWell/WELLUpdateServiceInsp.ascx"; }
		}

		/// <summary>
		/// Name of ASPX page that will be shown in the main frame to update a service inspection.
		/// </summary>
		protected override string m_PAGE_UPDATESERVINSPNAME
		{
			// An .ascx name, despite the doc comment's ASPX.
			get{ return "WELLUpdateServiceInsp.ascx"; }
		}
		#endregion

		#region Constant Members
		/// <summary>
		/// AccessGroup Path For WELL (For tracking AccessGroup changes).
		/// </summary>
        protected override string m_InspTypeAccessGroupPath
		{
			// Identical to the create applet's path. Change both together.
			get { return "Asset Management/Water/Well/Inspections/"; }
		}

		/// <summary>
		/// Returns the moniker for the ServiceIndexHistory
		/// </summary>
		protected override string m_MON_INDXHIST
		{
			// The same index history and type index monikers as WELLCreateServiceInspApplet.
			get { return "Welririx.AssetManagement.Water.WELLIndexHistory"; }
		}

		/// <summary>
		/// Returns the moniker for the ServiceInspectionTypeIndex
		/// </summary>
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeIndex"; }
		}

		/// <summary>
		/// Service inspection type detail moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeDetail"; }
		}
		#endregion

		#region Applet References

		/// <summary>
		/// Create service insp obs. applet
		/// </summary>
		protected override string m_APP_CREATEOBS
		{
			// The observation create applet, which registers a single observation only.
			get { return "Welririx.AssetManagement.Water.WELLCreateServiceInspObsApplet"; }
		}

		/// <summary>
		/// Applet for open instruction button
		/// </summary>
    	protected override string m_APP_INFOBUTTON
		{
			get { return "Welririx.AssetManagement.Water.WELLOpenInstructionApplet"; }
		}
		#endregion

		#region Method SetDefaultValues()
		/// <summary>
		/// Called to set any defaults at startup. Default implementatio. does nothing, returns
		/// Result.Success.
		/// </summary>
		/// <returns>result</returns>
		protected override Welririx.Core.Result SetDefaultValues()
		{
			// Base defaults run first. Only the base result is returned.
			Welririx.Core.Result res = base.SetDefaultValues();
			// The same first three entries, with the same names, as WELLCreateServiceInspApplet.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WELLIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionType", "ServiceInspType");
			return res;
		}
		#endregion

		#region Swapping rules
		/// <summary>
		/// Fills the tab with the information page.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Information(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// keys[0] must be a string. An empty array throws IndexOutOfRangeException, and a
			// non-string throws InvalidCastException.
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Info.ascx");
			return res;
		}

		/// <summary>
		/// Fills the tab with the safety page.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Safety(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// The same pattern as the Information tab, with only the control file changed.
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Safety.ascx");
			return res;
		}

		/// <summary>
		/// Fills the tab with the attachments page.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Attachments(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// Each tab has its own .ascx under /WaterWell.
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Attach.ascx");
			return res;
		}

		/// <summary>
		/// Fills the tab with the comments page.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Comments(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Comments.ascx");
			return res;
		}

		/// <summary>
		/// Fills the tab with the usage page and refreshes the resource usage grid.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Usage(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// Same cast rule on keys[0] as the other swap rules.
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Usage.ascx");
			// The grid is refreshed only after the tab filled. A failed fill skips the refresh and
			// returns its own result.
			if(res.IsSuccess)
			{
				// The += combines the refresh result with the fill result.
				res += RefreshResourceUsageGrid();
			}
			return res;
		}

		/// <summary>
		/// Fills the tab with the schedules page.
		/// </summary>
		/// <param name="keys">An array object containing the required primary keys for this component </param>
		public Welririx.Core.Result SwapRule_Schedules(params object[] keys)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// Same pattern as the other tabs, with only the control file changed.
			res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLUpdateServiceInsp_Schedules.ascx");
			return res;
		}
		#endregion
	}
}
