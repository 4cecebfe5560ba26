/*
 * Specialises the shared update-service-inspection applet for water meters. Overrides give page
 * paths, an access-group path, and WMTR monikers and applet names. SetDefaultValues registers the
 * inspection, the index-history collection and the inspection type after the base defaults. Each
 * SwapRule_ method fills one tab with its own control.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Shows and updates a service inspection of a water meter, with its tabs.</summary>
	public class WMTRUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		/// <summary>
		/// PageUrl and m_PAGE_UPDATESERVINSPNAME name the same control: one as a full path under
		/// PagePath, the other as a bare file name.
		/// </summary>
		protected override string PageUrl { get { return PagePath + "/WaterMeter/WMTRUpdateServiceInsp.ascx"; } }
		protected override string m_PAGE_UPDATESERVINSPNAME { get { return "WMTRUpdateServiceInsp.ascx"; } }
		protected override string m_InspTypeAccessGroupPath { get { return "Asset Management/Water/Meter/Inspections/"; } }
		protected override string m_MON_INDXHIST { get { return "Welririx.AssetManagement.Water.WMTRIndexHistory"; } }
		protected override string m_MON_SERVINSPTYPEINDX { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeIndex"; } }
		protected override string m_MON_SERVINSPTYPEDETAIL { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeDetail"; } }
		protected override string m_APP_CREATEOBS { get { return "Welririx.AssetManagement.Water.WMTRCreateServiceInspObsApplet"; } }
		protected override string m_APP_INFOBUTTON { get { return "Welririx.AssetManagement.Water.WMTROpenInstructionApplet"; } }

		protected override Result SetDefaultValues()
		{
			// Base defaults come first; their Result is returned as is, and the three entries are
			// added whatever it holds.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WMTRIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionType", "ServiceInspType");
			return result;
		}

		/// <summary>
		/// Each SwapRule_ method passes VContext.SourceID and keys[0], cast to string, to FillTab
		/// with its tab's control path; an empty keys array throws IndexOutOfRangeException, and a
		/// non-string first element fails the cast.
		/// </summary>
		public Result SwapRule_Information(params object[] keys) { return FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Info.ascx"); }
		public Result SwapRule_Safety(params object[] keys) { return FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Safety.ascx"); }
		public Result SwapRule_Attachments(params object[] keys) { return FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Attach.ascx"); }
		public Result SwapRule_Comments(params object[] keys) { return FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Comments.ascx"); }
		public Result SwapRule_Schedules(params object[] keys) { return FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Schedules.ascx"); }

		public Result SwapRule_Usage(params object[] keys)
		{
			Result result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMeter/WMTRUpdateServiceInsp_Usage.ascx");
			// Usage is the one tab that does more: after a successful fill, it adds
			// RefreshResourceUsageGrid's Result to the fill Result with +=, and a failed fill
			// skips the refresh.
			if (result.IsSuccess) result += RefreshResourceUsageGrid();
			return result;
		}
	}
}
