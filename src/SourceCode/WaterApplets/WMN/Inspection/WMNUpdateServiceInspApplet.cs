/*
 * Configures the shared update-inspection applet for water mains and switches its tabs. The
 * overrides give the user-control path, access-group path, monikers and helper applets.
 * SetDefaultValues registers the inspection, the index-history collection and the inspection type
 * in CompList. Each SwapRule_ method loads one tab's user control through FillTab, and the Usage
 * rule also refreshes the resource-usage grid.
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
	public class WMNUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		protected override string PageUrl 
		{
			// Rooted at PagePath. The bare file name is repeated in m_PAGE_UPDATESERVINSPNAME
			// below.
			get {return PagePath + "/WaterMain/WMNUpdateServiceInsp.ascx";}
		}

		protected override string m_PAGE_UPDATESERVINSPNAME
		{
			get {return "WMNUpdateServiceInsp.ascx";}
		}

		protected override string m_InspTypeAccessGroupPath
		{
			// Identical to the create applet's path, so both applets check the same access group.
			get {return "Asset Management/Water/Main/Inspections/";}
		}

        protected override string m_MON_INDXHIST
        {
            get { return "Welririx.AssetManagement.Water.WMNIndexHistory"; }
        }

        protected override string m_MON_SERVINSPTYPEINDX
        {
            get { return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeIndex"; }
        }

        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeDetail"; }
        }

        protected override string m_APP_CREATEOBS
        {
            get {return "Welririx.AssetManagement.Water.WMNCreateServiceInspObsApplet";}
        }

        protected override string m_APP_INFOBUTTON
        {
            get {return "Welririx.AssetManagement.Water.WMNOpenInstructionApplet";}
        }

		protected override Result SetDefaultValues()
		{
			// The base defaults run first, and their Result is returned unchanged. The entries are
			// added even after a base failure.
			Result Res = base.SetDefaultValues();
            // These literals match the monikers and names that WMNCreateServiceInspApplet
            // registers, including the Collection suffix on index history.
            CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WMNIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionType", "ServiceInspType");
			return Res;
		}
    
        #region Rule Swap's

        /// <summary>
        /// keys[0] is cast to string and passed to FillTab with VContext.SourceID and the tab's
        /// control path. Calling with no keys throws IndexOutOfRangeException, and a non-string key
        /// throws InvalidCastException.
        /// </summary>
        public Result SwapRule_Information(params object[] keys)
        {
            // The initial Success is overwritten by FillTab's Result.
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Info.ascx");
            return Res;
        }

        public Result SwapRule_Safety(params object[] keys)
        {
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Safety.ascx");
            return Res;
        }

        public Result SwapRule_Attachments(params object[] keys)
        {
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Attach.ascx");
            return Res;
        }

        public Result SwapRule_Comments(params object[] keys)
        {
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Comments.ascx");
            return Res;
        }

        public Result SwapRule_Usage(params object[] keys)
        {
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Usage.ascx");
            // The grid refresh runs only after the tab loaded, and its Result is added with +=, so
            // a refresh failure still shows in the returned Result.
            if (Res.IsSuccess)
                Res += RefreshResourceUsageGrid();
            return Res;
        }

        public Result SwapRule_Schedules(params object[] keys)
        {
            Result Res = Result.Success;
            Res = FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNUpdateServiceInsp_Schedules.ascx");
            return Res;
        }

        #endregion

	}
}
