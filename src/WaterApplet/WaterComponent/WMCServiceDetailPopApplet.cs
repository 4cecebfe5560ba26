/*
 * Adapts the base service-detail popup applet to water meter components. It names the inspection
 * detail component and the page-select and create-detail applets that the popup opens. It adds the
 * inspection detail component to the component list after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceDetailPopApplet.
	/// </summary>
	public class WMCServiceDetailPopApplet : AssetServiceDetailPopApplet
	{
		protected override string m_MON_SERVINSPDETAIL				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionDetail";}}
		protected override string m_APP_SERVINSPDETAILPAGESEL		{get{return "Welririx.AssetManagement.Water.WMCServiceDetailPageSelectApplet";}}
		protected override string m_APP_SERVINSPCREATEDETAIL		{get{return "Welririx.AssetManagement.Water.WMCCreateServiceTypeDetailApplet";}}
		
		#region SetDefaultValues

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionDetail", "ServiceInspDetail");			
			return result;
		}		
		#endregion
	}
}
