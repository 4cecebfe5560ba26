/*
 * Configures the inherited inspection update applet for water pumps and supplies its tab swap
 * rules. The overrides give the user-control path, access-group path, monikers, and the
 * observation-creation and instruction applets. SetDefaultValues adds the inspection, the
 * index-history collection and the inspection type. Each SwapRule_ method fills one tab, named by
 * the first key, with a control from the WaterPump folder, and the Usage rule also refreshes the
 * resource usage grid.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	public class WPUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		#region OVERRIDES
		protected override string PageUrl
		{
			get {return this.PagePath + "/WaterPump/WPUpdateServiceInsp.ascx";}
		}

		/// <summary>
		/// The file name alone, matching the end of PageUrl above, so both must change together.
		/// </summary>
		protected override string m_PAGE_UPDATESERVINSPNAME
		{
			get {return "WPUpdateServiceInsp.ascx";}
		}

		protected override string m_InspTypeAccessGroupPath
		{
			get {return "Asset Management/Water/Pump/Inspections/";}
		}

		protected override string m_MON_INDXHIST
		{
			get {return "Welririx.AssetManagement.Water.WPIndexHistory";}
		}

		protected override string m_MON_SERVINSPTYPEINDX
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeIndex";}
		}

		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeDetail";}
		}

		protected override string m_APP_CREATEOBS
		{
			get {return "Welririx.AssetManagement.Water.WPCreateServiceInspObsApplet";}
		}

		protected override string m_APP_INFOBUTTON
		{
			get {return "Welririx.AssetManagement.Water.WPOpenInstructionApplet";}
		}

		/// <summary>
		/// After the base defaults, adds three components. Only the index-history entry is built
		/// from a property, giving WPIndexHistoryCollection keyed IndexHistories.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WPServiceInspection","ServiceInsp");
			CompList.Add(this.m_MON_INDXHIST + "Collection","IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionType","ServiceInspType");

			return LReturn;
		}
		#endregion

		#region SWAP RULES
		/// <summary>
		/// keys[0] must be present and be a string or null: an empty array throws
		/// IndexOutOfRangeException, and any other type throws InvalidCastException. FillTab
		/// receives the context source ID, that tab key and the control path.
		/// </summary>
		public Result SwapRule_Information(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Info.ascx");
			return LReturn;
		}

		public Result SwapRule_Safety(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Safety.ascx");
			return LReturn;
		}

		public Result SwapRule_Attachments(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Attach.ascx");
			return LReturn;
		}

		public Result SwapRule_Comments(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Comments.ascx");
			return LReturn;
		}

		public Result SwapRule_Usage(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Usage.ascx");
			// The grid is refreshed only after the tab fills successfully, and its result is
			// combined into the returned result with +=.
			if (LReturn.IsSuccess)
			{
				LReturn += RefreshResourceUsageGrid();
			}
			return LReturn;
		}

		public Result SwapRule_Schedules(params object[] keys)
		{
			Result LReturn = FillTab(this.VContext.SourceID, (string)keys[0], this.PagePath + "/WaterPump/WPUpdateServiceInsp_Schedules.ascx");
			return LReturn;
		}
		#endregion
	}
}
