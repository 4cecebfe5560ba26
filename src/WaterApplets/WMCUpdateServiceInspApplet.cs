/*
 * Configures the shared service inspection update applet for WMC inspections: overrides give the
 * base its control path, access group path, component and applet monikers; SetDefaultValues
 * registers the inspection, index history and inspection type components; and each SwapRule_
 * method loads one tab's control into the tab named by its first key, with the Usage tab also
 * refreshing the resource usage grid.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Security;
using Welririx.Utility;

using Welririx.UI.Web.Controls;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMCUpdateServiceInspApplet.
	/// </summary>

	public class WMCUpdateServiceInspApplet : Welririx.AssetManagement.AssetUpdateServiceInspApplet 
	{
		protected override string PageUrl
		{
			// PageUrl is the full path while m_PAGE_UPDATESERVINSPNAME is only the file name; both
			// point at the same control.
			get{ return	PagePath + "/WaterComponent/WMCUpdateServiceInsp.ascx"; }
		}

		protected override string m_PAGE_UPDATESERVINSPNAME 
		{
			get{	return "WMCUpdateServiceInsp.ascx";	}
		}
		
		protected override string m_InspTypeAccessGroupPath
		{
			get{ return "Asset Management/Water/Meter Component/Inspections/"; }
		}

		#region "Component monikers"
		// Component monikers
		protected override string m_MON_INDXHIST
		{
			get{	return "Welririx.AssetManagement.Water.WMCIndexHistory";	}
		}
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get{	return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeIndex";	}
		}
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get{	return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeDetail";	}
		}
		#endregion

		#region "Applet monikers"
		// Applet Monikers
		protected override string m_APP_CREATEOBS
		{
			get{	return "Welririx.AssetManagement.Water.WMCCreateServiceInspObsApplet";	}
		}
		protected override string m_APP_INFOBUTTON
		{
			get{	return "Welririx.AssetManagement.Water.WMCOpenInstructionApplet";	}
		}
		#endregion
		
		protected override Result SetDefaultValues()
		{
			// The CompList additions follow the base defaults; the base Result is returned even if
			// it failed.
			Result rt = base.SetDefaultValues();

			//add the properies that are defined by the implementing applet
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspection","ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WMCIndexHistoryCollection","IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionType","ServiceInspType");

			return rt;
		}

		public Result SwapRule_Information(params object[] keys)
		{
			Result rt = Result.Success;
			
			// keys[0] must be a string naming the target tab; a call with no keys throws
			// IndexOutOfRangeException and a non-string key throws InvalidCastException. The
			// Result from FillTab replaces the Success seed.
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Info.ascx");
						
			return rt;
		}

		public Result SwapRule_Safety(params object[] keys)
		{
			Result rt = Result.Success;
			
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Safety.ascx");
						
			return rt;
		}
		
		public Result SwapRule_Attachments(params object[] keys)
		{
			Result rt = Result.Success;
			
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Attach.ascx");
						
			return rt;
		}
		
		public Result SwapRule_Comments(params object[] keys)
		{
			Result rt = Result.Success;
			
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Comments.ascx");
						
			return rt;
		}
		
		public Result SwapRule_Usage(params object[] keys)
		{
			Result rt = Result.Success;
			
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Usage.ascx");
		
			// The grid is refreshed only after the usage control is loaded into the tab; if
			// FillTab fails, the refresh is skipped and that failure is returned.
			if(rt.IsSuccess)
			{
				rt += RefreshResourceUsageGrid();
			}

			return rt;
		}

		public Result SwapRule_Schedules(params object[] keys)
		{
			Result rt = Result.Success;
			
			rt = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterComponent/WMCUpdateServiceInsp_Schedules.ascx");
						
			return rt;
		}
	}
}
