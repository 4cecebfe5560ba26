/*
 * Points the shared component-type search applet at the water meter register. Each override hands
 * the base class a fixed string that it reads in place of its own, and the class adds no logic.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;

	/// <summary>
	/// Summary description for WMRCompTypeSearchApplet.
	/// </summary>
	public class WMRCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		#region Protected Methods
		protected override string m_MONIKER 
		{ get { return "Welririx.AssetManagement.Water.WMRComponentType"; } }

		protected override string m_BIND 
		{ get { return "WMRComponentType"; } }

		protected override string m_MON_ASSETLINK 
		{ get { return "Welririx.AssetManagement.Water.WMRLinkComponent"; } }

		protected override string m_MON_INSPTYPECOMP 
		{ get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeComp"; } }

		/// <summary>
		/// Unlike the full type names above, this value is a dotted property path.
		/// </summary>
		protected override string m_COMPTYPE 
		{ get { return "ComponentType.Code"; } }
		#endregion
	}
}
