/*
 * Configures the shared update-inspection applet for water service lines and adds the tab handlers
 * for its screen. The overrides give the WSLUpdateServiceInsp control location and file name, the
 * shared access-group path, and the monikers and applet names the screen needs, including
 * WSLCreateServiceInspObsApplet for adding observations. SetDefaultValues registers three water
 * components after the base set-up. Each SwapRule method loads one WaterServiceLine user control
 * through FillTab, and the Usage rule also refreshes a grid.
 */
using Welririx.Core;
using Welririx.AssetManagement;
using System;

namespace Welririx.AssetManagement.Water
{
	public class WSLUpdateServiceInspApplet : Welririx.AssetManagement.AssetUpdateServiceInspApplet
	{
        /// <summary>
        /// The file name at the end of this URL is the same value that m_PAGE_UPDATESERVINSPNAME
        /// returns.
        /// </summary>
        protected override string PageUrl
        {
            get { return PagePath + "/WaterServiceLine/WSLUpdateServiceInsp.ascx"; }
        }
        protected override string m_PAGE_UPDATESERVINSPNAME
        {
            get { return "WSLUpdateServiceInsp.ascx"; }
        }
        protected override string m_InspTypeAccessGroupPath
        {
            get { return "Asset Management/Water/Service Line/Inspections/"; }
        }
        protected override string m_MON_INDXHIST
        {
            get { return "Welririx.AssetManagement.Water.WSLIndexHistory"; }
        }
        protected override string m_MON_SERVINSPTYPEINDX
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeIndex"; }
        }
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeDetail"; }
        }
        protected override string m_APP_CREATEOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLCreateServiceInspObsApplet"; }
        }
        #region Methods
        /// <summary>
        /// Registers the same three monikers under the same keys as WSLCreateServiceInspApplet,
        /// without its two observation entries. The base result is returned unchanged.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WSLIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "ServiceInspType");

            return res;
        }
        protected override string m_APP_INFOBUTTON
        {
            get { return "Welririx.AssetManagement.Water.WSLOpenInstructionApplet"; }
        }

        #endregion

        #region SwapRules
        /// <summary>
        /// Every SwapRule passes keys[0], cast to string, as FillTab's second argument. Calling
        /// with no arguments throws IndexOutOfRangeException, and a non-string first argument
        /// throws InvalidCastException. FillTab's result replaces the initial Success.
        /// </summary>
        public Result SwapRule_Information(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Info.ascx");

            return res;
        }
        public Result SwapRule_Safety(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Safety.ascx");

            return res;
        }
        public Result SwapRule_Attachments(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Attach.ascx");

            return res;
        }
        public Result SwapRule_Comments(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Comments.ascx");

            return res;
        }
        /// <summary>
        /// Refreshes the resource usage grid only after the control loaded successfully, so a
        /// failed load is returned without a refresh. The refresh result is combined with the load
        /// result.
        /// </summary>
        public Result SwapRule_Usage(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Usage.ascx");

            if (res.IsSuccess)
            {
                res += RefreshResourceUsageGrid();
            }

            return res;
        }
        public Result SwapRule_Schedules(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterServiceLine/WSLUpdateServiceInsp_Schedules.ascx");

            return res;
        }




        #endregion
        /// <summary>
        /// Empty public constructor that does no work of its own.
        /// </summary>
        public WSLUpdateServiceInspApplet()
        {
        }
	}
}
