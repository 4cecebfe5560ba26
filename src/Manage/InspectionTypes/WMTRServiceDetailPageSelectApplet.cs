/*
 * Selects the water-meter inspection detail for the page-select applet; m_BIND equals the last
 * segment of the m_MONIKER type name.
 */
namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceDetailPageSelectApplet.
	/// </summary>
	public class WMTRServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
	{
		#region protected Properties
		protected override string m_MONIKER	{ get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionDetail"; }	}

		protected override string m_BIND	{ get{ return "WMTRServiceInspectionDetail";} }	
		#endregion
	}
}
