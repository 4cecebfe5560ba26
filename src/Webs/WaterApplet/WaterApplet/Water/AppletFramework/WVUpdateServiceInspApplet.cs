/*
 * Specializes the shared update-service-inspection applet for water valves. It names the water
 * update control and its file name, the inspection access-group path, and monikers for index
 * history, type index and type detail. It also gives the class names of the water
 * create-observation and instruction applets. SetDefaultValues adds the water inspection, index
 * history collection and inspection type to CompList. Each SwapRule method fills one tab with a
 * control from the WaterValve folder, passing the VContext source ID and the first key; the usage
 * rule also refreshes its grid.
 */
using Welririx.Core; 
using Welririx.Core.Data ;
using Welririx.Core.Utilities;
using Welririx.Core.Business;
using Welririx.Foundation ;
using Welririx.Core.ServiceInterface;

namespace Welririx.AssetManagement.Water
{
	public class WVUpdateServiceInspApplet : Welririx.AssetManagement.AssetUpdateServiceInspApplet
	{
		/// <summary>
		/// PageUrl and m_PAGE_UPDATESERVINSPNAME must name the same control. One is the full path
		/// under PagePath, the other only the file name.
		/// </summary>
		protected override string PageUrl
		{
			get{return base.PagePath+"/WaterValve/WVUpdateServiceInsp.ascx";}
		}
		protected override string m_PAGE_UPDATESERVINSPNAME
		{
			get{return ("WVUpdateServiceInsp.ascx");}
		}

		protected override string m_InspTypeAccessGroupPath
		{
			get{return "Asset Management/Water/Valve/Inspections/";}
		}
		protected override string m_MON_INDXHIST
		{
			get{return "Welririx.AssetManagement.Water.WVIndexHistory";}
		}
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeIndex";}
		}
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeDetail";}
		}

		protected override string m_APP_CREATEOBS
		{
			get{return "Welririx.AssetManagement.Water.WVCreateServiceInspObsApplet";}
		}
		protected override string m_APP_INFOBUTTON
		{
			get{return "Welririx.AssetManagement.Water.WVOpenInstructionApplet";}
		}

		/// <summary>
		/// The same three CompList entries, under the same names, as the create applet registers,
		/// without its observation entries.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WVIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "ServiceInspType");
			return result;
		}

		#region Tab SwapRules
		/// <summary>
		/// Every swap rule needs at least one key, and that key must be a string. An empty keys
		/// array throws IndexOutOfRangeException, and a non-string key throws InvalidCastException.
		/// </summary>
		public Result SwapRule_Information(params object[] keys)
		{
			Result result = Result.Success;
			// FillTab's result replaces the initial Success, so the rule returns exactly what
			// FillTab reports.
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Info.ascx");
			return result;
		}

		public Result SwapRule_Safety(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Safety.ascx");
			return result;
		}

		public Result SwapRule_Attachments(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Attach.ascx");
			return result;
		}

		public Result SwapRule_Comments(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Comments.ascx");
			return result;
		}

		public Result SwapRule_Usage(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Usage.ascx");
			// The grid is refreshed only after the tab content is in place. If the fill fails, the
			// refresh is skipped and the fill failure is returned.
			if (result.IsSuccess)
			{
				// The refresh status is combined into the fill result with +=.
				result += this.RefreshResourceUsageGrid();
			}
			return result;
		}

		public Result SwapRule_Schedules(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(this.VContext.SourceID, (string)keys[0], base.PagePath + "/WaterValve/WVUpdateServiceInsp_Schedules.ascx");
			return result;
		}
		#endregion
	}
}
