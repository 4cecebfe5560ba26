/*
 * Specializes the inherited service-inspection update applet for water backflow. Its property
 * overrides name the control pages, the access-group path, the entity monikers and the companion
 * applets. SetDefaultValues registers three components after the base defaults. Each SwapRule_
 * method fills one tab through FillTab with a control from the WaterBackflow folder, and the Usage
 * tab also refreshes its grid.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Exceptions;
	using Welririx.Core.Data;
	using Welririx.UI.Web.Controls;
	
	public class WBFUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		#region Protected abstract implementation

		/// <summary>
		/// PageUrl is the full path built on PagePath, while m_PAGE_UPDATESERVINSPNAME is the bare
		/// file name of the same control; keep the two in step.
		/// </summary>
		protected override string PageUrl { get { return PagePath + @"/WaterBackflow/WBFUpdateServiceInsp.ascx"; }	}
		protected override string m_PAGE_UPDATESERVINSPNAME
		{
			get { return @"WBFUpdateServiceInsp.ascx"; }
		}

		/// <summary>
		/// The same string, trailing slash included, as the access-group path in
		/// WBFCreateServiceInspApplet.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath
		{
			get { return @"Asset Management/Water/Backflow Preventer/Inspections/"; }
		}
	
		/// <summary> Gets the <b>Moniker</b> of the Index History Entity. </summary>
		protected override string m_MON_INDXHIST
		{
			get { return @"Welririx.AssetManagement.Water.WBFIndexHistory"; }
		}

		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Index Entity. </summary>
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeIndex"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Detail Entity. </summary>
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeDetail"; }
		}

        protected override string m_APP_CREATEOBS { get { return @"Welririx.AssetManagement.Water.WBFCreateServiceInspObsApplet"; } }
        protected override string m_APP_INFOBUTTON { get { return @"Welririx.AssetManagement.Water.WBFOpenInstructionApplet"; } }
 		#endregion

        /// <summary>
        /// Registers the inspection, index-history collection and inspection-type components after
        /// the base defaults. The base result is returned whatever the Adds do.
        /// </summary>
        protected override Core.Result SetDefaultValues()
        {
            Core.Result rsl = base.SetDefaultValues();
            CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspection", "ServiceInsp");
            CompList.Add(@"Welririx.AssetManagement.Water.WBFIndexHistoryCollection", "IndexHistories");
            CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspectionType", "ServiceInspType");
            return rsl;
        }

        /// <summary>
        /// Each SwapRule_ method reads the tab identifier from keys[0] and casts it to string. An
        /// empty keys array or a non-string first argument throws before FillTab runs.
        /// </summary>
        public Core.Result SwapRule_Information(params object[] keys)
		{
			return FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Info.ascx");
		}

		public Core.Result SwapRule_Safety(params object[] keys)
		{
			return FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Safety.ascx");
		}

		public Core.Result SwapRule_Attachments(params object[] keys)
		{
			return FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Attach.ascx");
		}

		public Core.Result SwapRule_Comments(params object[] keys)
		{
			return FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Comments.ascx");
		}

		public Core.Result SwapRule_Usage(params object[] keys)
		{
			Core.Result rsl = FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Usage.ascx");
			// The grid refresh runs only when the tab was filled successfully, and its result is
			// combined into rsl with +=.
			if (rsl.IsSuccess)
				rsl += RefreshResourceUsageGrid();
			return rsl;
		}

		public Core.Result SwapRule_Schedules(params object[] keys)
		{
			return FillTab(VContext.SourceID, (string)keys[0], PagePath + @"/WaterBackflow/WBFUpdateServiceInsp_Schedules.ascx");
		}
    }
}
