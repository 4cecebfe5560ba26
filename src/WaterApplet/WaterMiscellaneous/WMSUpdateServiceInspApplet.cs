/*
 * Specialises the shared update-service-inspection applet for water miscellaneous assets. It
 * supplies the control path, access group path and WMS type and applet names, and adds three
 * components to CompList after the base defaults. Each SwapRule_ method loads one tab control from
 * the WaterMiscellaneous folder, through FillTab with the current VContext.SourceID, into the tab
 * whose key arrives as the first argument. The usage tab also refreshes its resource usage grid
 * once it has been filled.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.UI.Web;
using Welririx.Core.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using System.Web.UI;
using Welririx.UI;
using Welririx.UI.Web.Security;
using Welririx.AssetManagement.Operations;

namespace Welririx.AssetManagement.Water
{
    public class WMSUpdateServiceInspApplet : AssetUpdateServiceInspApplet
    {
        protected override string PageUrl { get { return PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp.ascx"; } }

        /// <summary>
        /// Bare file name of the same control PageUrl points to.
        /// </summary>
        protected override string m_PAGE_UPDATESERVINSPNAME { get { return "WMSUpdateServiceInsp.ascx"; } }
        protected override string m_InspTypeAccessGroupPath { get { return "Asset Management/" + "Water/Miscellaneous/Inspections/"; } }
        protected override string m_MON_INDXHIST { get { return "Welririx.AssetManagement.Water.WMSIndexHistory"; } }
        protected override string m_MON_SERVINSPTYPEINDX { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeIndex"; } }
        protected override string m_MON_SERVINSPTYPEDETAIL { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeDetail"; } }
        protected override string m_APP_CREATEOBS { get { return "Welririx.AssetManagement.Water.WMSCreateServiceInspObsApplet"; } }
        protected override string m_APP_INFOBUTTON { get { return "Welririx.AssetManagement.Water.WMSOpenInstructionApplet"; } }


        protected override Result SetDefaultValues()
        {
            // The base Result is returned unchanged. These three entries are the same first three
            // the create applet adds.
            Result result = base.SetDefaultValues();
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WMSIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "ServiceInspType");
            return result;
        }

        #region information tab

        /// <summary>
        /// keys[0] must exist and be a string or null. An empty keys array throws
        /// IndexOutOfRangeException, and a value of any other type throws InvalidCastException,
        /// before FillTab runs.
        /// </summary>
        public Result SwapRule_Information(params object[] keys)
        {
            // Overwritten by FillTab's result on the next statement, so this value never reaches
            // the caller.
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Info.ascx");

            return result;
        }       

        #endregion

        #region safety tab       

        /// <summary>
        /// Same pattern as SwapRule_Information, loading the safety tab control instead.
        /// </summary>
        public Result SwapRule_Safety(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Safety.ascx");

            return result;
        }

        #endregion

        #region Attachment tab

        public Result SwapRule_Attachments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Attach.ascx");

            return result;
        }

        #endregion

        #region Comment tab

        public Result SwapRule_Comments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Comments.ascx");

            return result;
        }

        #endregion

        #region Resource Usages tab

        public Result SwapRule_Usage(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Usage.ascx");
            
            // The grid is refreshed only after FillTab succeeded. A failed FillTab result is
            // returned without the refresh.
            if (result.IsSuccess)
            {
                // The fill and refresh results are joined with Result's + operator and returned
                // together.
                result = result + RefreshResourceUsageGrid();
            }

            return result;
        }

        #endregion
        #region Schedules tab

        /// <summary>
        /// Same single-FillTab pattern as the other tabs, with no refresh step.
        /// </summary>
        public Result SwapRule_Schedules(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMiscellaneous/WMSUpdateServiceInsp_Schedules.ascx");

            return result;
        }

        #endregion
    }
}
