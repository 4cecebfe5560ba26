/*
 * Points the inherited detail page-select applet at the WPSServiceInspectionDetail type and bind
 * name.
 */
namespace Welririx.AssetManagement.Water
{
	#region Class : WPSServiceDetailPageSelectApplet

	public class WPSServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet 
	{
        protected override string m_MONIKER { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionDetail";}}
        protected override string m_BIND { get {return "WPSServiceInspectionDetail";}}
	}

	#endregion
}
