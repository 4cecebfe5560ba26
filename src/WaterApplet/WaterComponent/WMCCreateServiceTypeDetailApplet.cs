/*
 * Adapts the base service-type detail creation applet to water meter components. It names the
 * detail-type moniker and the popup applet, and it adds the inspection detail component to the
 * component list after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
		
	/// <summary>
	/// Summary description for WMCCreateServiceTypeDetailApplet.
	/// </summary>
	public class WMCCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
	{
		protected override string m_MON_SERVINSPTYPEDETAIL			{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeDetail";}}
		protected override string m_APP_SERVDETAILPOP				{get{return "Welririx.AssetManagement.Water.WMCServiceDetailPopApplet";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();			
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionDetail", "ServiceInspDetail");
			return result;
		}
	}
}
