/*
 * Configures the base observation detail popup applet for water meter components. It names the
 * inspection observation component and the page-select and create-detail applets it opens, the
 * same two applet names that WMCServiceDetailPopApplet uses.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceObsDetailPopApplet.
	/// </summary>
	public class WMCServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
	{
		#region Variable Declarations
		protected override string m_MON_SERVINSPOBS					{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionObservation";}}
		protected override string m_APP_SERVINSPDETAILPAGESEL		{get{return "Welririx.AssetManagement.Water.WMCServiceDetailPageSelectApplet";}}
		protected override string m_APP_SERVINSPCREATEDETAIL		{get{return "Welririx.AssetManagement.Water.WMCCreateServiceTypeDetailApplet";}}
		#endregion
	}
}
