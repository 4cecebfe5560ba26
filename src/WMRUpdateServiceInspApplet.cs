/*
 * Configures the shared service inspection update applet for the water meter register and loads
 * its tabs. The overrides give the base class the water user control paths, the access-group path,
 * component type names, and the applets for creating observations and opening instructions. Each
 * SwapRule method fills the tab named by its first argument with one water user control, and the
 * usage tab also refreshes its resource grid.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.UI.Web.Framework;

	/// <summary>
	/// Summary description for WMRUpdateServiceInspApplet.
	/// </summary>
	public class WMRUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		#region Protected Methods
		/// <summary>
		/// Ends in the file name returned by the next override.
		/// </summary>
		protected override string PageUrl 
		{ get { return PagePath + "/WaterRegister/WMRUpdateServiceInsp.ascx"; } }

		protected override string m_PAGE_UPDATESERVINSPNAME
		{	get { return "WMRUpdateServiceInsp.ascx";	}	}

		protected override string m_InspTypeAccessGroupPath 
		{ get { return "Asset Management/Water/Meter Register/Inspections/"; } }

		protected override string m_MON_INDXHIST 
		{	get { return "Welririx.AssetManagement.Water.WMRIndexHistory"; }		}

		protected override string m_MON_SERVINSPTYPEINDX 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeIndex"; }		}

		protected override string m_MON_SERVINSPTYPEDETAIL
		{ get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeDetail"; } }

		protected override string m_APP_CREATEOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRCreateServiceInspObsApplet"; }		}

		protected override string m_APP_INFOBUTTON  
		{	get { return "Welririx.AssetManagement.Water.WMROpenInstructionApplet"; }	}
		
		/// <summary>
		/// Adds three water component types to CompList after the base defaults, whatever the base
		/// call returned.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspection", "ServiceInsp");			
			CompList.Add("Welririx.AssetManagement.Water.WMRIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "ServiceInspType"); 
      
			return result; 
		}
		#endregion

		#region Swap Rule Methods

		/// <summary>
		/// keys[0] must be a string. An empty keys array throws IndexOutOfRangeException, and a
		/// non-string value throws InvalidCastException, before FillTab runs. The tab is filled for
		/// VContext.SourceID with the control file at the given path.
		/// </summary>
		public Result SwapRule_Information (params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0],
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Info.ascx");			

			return result;
		}

		public Result SwapRule_Safety (params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0], 
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Safety.ascx");
			
			return result;
		}

		public Result SwapRule_Attachments (params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0], 
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Attach.ascx");
			
			return result;
		}

		public Result SwapRule_Comments (params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0], 
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Comments.ascx");
			
			return result;
		}

		/// <summary>
		/// The resource usage grid is refreshed only after FillTab succeeds, and its result is
		/// combined into FillTab's result.
		/// </summary>
		public Result SwapRule_Usage(params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0],
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Usage.ascx");
			if (result.IsSuccess)
			{
				result += RefreshResourceUsageGrid();  
			}
			return result;		
		}

		public Result SwapRule_Schedules(params object[] keys)
		{
			Result result = Result.Success;    
			result = FillTab(VContext.SourceID, (string)keys[0],  
				PagePath + "/WaterRegister/WMRUpdateServiceInsp_Schedules.ascx");
			
			return result;	
		}

		#endregion
	}
}
