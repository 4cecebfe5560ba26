/*
 * Configures the shared component-type search applet for water meters by overriding the monikers
 * it works with: the component type, its link to an asset, and the inspection type's component.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Picks one of the component types of a water meter inspection type.</summary>
	public class WMTRCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMTRComponentType"; } }
		protected override string m_BIND { get { return "WMTRComponentType"; } }
		protected override string m_MON_ASSETLINK { get { return "Welririx.AssetManagement.Water.WMTRLinkComponent"; } }
		protected override string m_MON_INSPTYPECOMP { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeComp"; } }
		/// <summary>
		/// m_COMPTYPE is a dotted path that reaches Code through ComponentType.
		/// </summary>
		protected override string m_COMPTYPE { get { return "ComponentType.Code"; } }
	}
}
