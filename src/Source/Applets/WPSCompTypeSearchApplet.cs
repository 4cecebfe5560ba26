/*
 * Configures the component-type search for the WPS variant; the inherited
 * AssetCompTypeSearchApplet does the work and only these five string overrides change. Four of
 * them are full type names in the Water namespace.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Applet;
using Welririx.Applet.Controller;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSCompTypeSearchApplet

	/// <summary>WPSCompTypeSearchApplet applet class.</summary>
	public class WPSCompTypeSearchApplet : AssetCompTypeSearchApplet 
	{
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WPSComponentType"; } }
        protected override string m_BIND { get { return "WPSComponentType"; } }
		protected override string m_MON_ASSETLINK { get { return "Welririx.AssetManagement.Water.WPSLinkComponent"; } }		
		protected override string m_MON_INSPTYPECOMP { get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeComp"; } }		
		/// <summary>
		/// Unlike the other overrides, this is a dotted member path on the component type rather
		/// than a type name.
		/// </summary>
		protected override string m_COMPTYPE { get { return "ComponentType.Code"; } }		
	}

	#endregion
}
