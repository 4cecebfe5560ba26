/*
 * Configures the applet that edits an existing water pump station inspection. Property overrides
 * give the page, access-group path, type names and linked applets. Each SwapRule method loads one
 * tab by passing the view's source ID, the tab key from its first argument, and a WaterPumpStation
 * control path to FillTab. The Usage tab also refreshes the resource-usage grid once the tab has
 * loaded.
 */
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Applet;
using Welririx.Applet.Controller;
using Welririx.Applet.View;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSUpdateServiceInspApplet
    
	/// <summary>WPSUpdateServiceInspApplet applet class.</summary>
	public class WPSUpdateServiceInspApplet : AssetUpdateServiceInspApplet 
	{
        protected override string PageUrl { get { return PagePath + "/WaterPumpStation/WPSUpdateServiceInsp.ascx"; } }
        /// <summary>
        /// Only the bare file name, matching the last part of PageUrl; keep the two in step.
        /// </summary>
        protected override string m_PAGE_UPDATESERVINSPNAME { get {return "WPSUpdateServiceInsp.ascx";}}
		protected override string m_InspTypeAccessGroupPath { get {return "Asset Management/Water/Pump Station/Inspections/";}}
        protected override string m_MON_INDXHIST { get {return "Welririx.AssetManagement.Water.WPSIndexHistory";}}
        protected override string m_MON_SERVINSPTYPEINDX { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeIndex";}}
        protected override string m_MON_SERVINSPTYPEDETAIL { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeDetail";}}
        /// <summary>
        /// Names the observation-creation applet defined alongside, whose own overrides name the
        /// WPS search applets.
        /// </summary>
        protected override string m_APP_CREATEOBS { get {return "Welririx.AssetManagement.Water.WPSCreateServiceInspObsApplet";}}
        protected override string m_APP_INFOBUTTON { get {return "Welririx.AssetManagement.Water.WPSOpenInstructionApplet";}}
    
		/// <summary>
		/// Adds the inspection, index-history and inspection-type entries after the base defaults;
		/// unlike the create applet, no observation entries are added here. The base result is
		/// returned unchanged.
		/// </summary>
		protected override Result SetDefaultValues() 
		{     
			Result res = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WPSIndexHistoryCollection","IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "ServiceInspType");

		return res;

		}
		
        /// <summary>
        /// keys[0] is cast to string as the tab key; an empty argument list throws
        /// IndexOutOfRangeException and a non-string first key throws InvalidCastException. The
        /// initial success value is always overwritten by FillTab's result.
        /// </summary>
        public Result SwapRule_Information(params object[] keys)
        {
            Result _res = Result.Success;
            _res = FillTab(VContext.SourceID, (string)keys[0], PagePath+"/WaterPumpStation/WPSUpdateServiceInsp_Info.ascx");
            return _res;
        }    

        public Result SwapRule_Safety(params object[] keys)
        {
            Result _res = Result.Success;
            _res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterPumpStation/WPSUpdateServiceInsp_Safety.ascx");
            return _res;
        }    

        public Result SwapRule_Attachments(params object[] keys)
        {
            Result _res = Result.Success;
            _res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterPumpStation/WPSUpdateServiceInsp_Attach.ascx");
            return _res;
        }    

		public Result SwapRule_Comments(params object[] keys)
		{
			Result _res = Result.Success;
			_res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterPumpStation/WPSUpdateServiceInsp_Comments.ascx");
			return _res;
		}

		public Result SwapRule_Usage(params object[] keys)
		{
			Result _res = Result.Success;
			_res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterPumpStation/WPSUpdateServiceInsp_Usage.ascx");
			// The grid is refreshed only after the tab loaded successfully, and its result is
			// combined into the returned one, so a failed refresh still shows in the result.
			if (_res.IsSuccess) _res += RefreshResourceUsageGrid();
			return _res;
		}

		public Result SwapRule_Schedules(params object[] keys)
		{
			Result _res = Result.Success;
			_res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterPumpStation/WPSUpdateServiceInsp_Schedules.ascx");
			return _res;
		}
	}
	
	#endregion
}
