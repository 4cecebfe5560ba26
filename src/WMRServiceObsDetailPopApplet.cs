/*
 * Configures the shared observation detail pop-up with the water observation type. It reuses the
 * same page-select and create-detail applets as the water detail pop-up, and no logic is
 * overridden.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	/// <summary>
	/// Summary description for WMRServiceObsDetailPopApplet.
	/// </summary>
	public class WMRServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSPOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionObservation"; }}

		protected override string m_APP_SERVINSPDETAILPAGESEL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceDetailPageSelectApplet"; }}

		protected override string m_APP_SERVINSPCREATEDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRCreateServiceTypeDetailApplet"; }}
		#endregion
	}
}
