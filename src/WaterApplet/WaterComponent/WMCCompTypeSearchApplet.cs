/*
 * Configures a component-type search for water meter components. All search behaviour comes from
 * AssetCompTypeSearchApplet, and this class only supplies the component monikers and binding names
 * that the base class reads.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCCompTypeSearchApplet.
	/// </summary>
	public class WMCCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		#region Variable Declarations
		protected override string m_MONIKER 						{get{return "Welririx.AssetManagement.Water.WMCComponentType";}}		
		protected override string m_BIND							{get{return"WMCComponentType";}}		
		protected override string m_MON_ASSETLINK					{get{return "Welririx.AssetManagement.Water.WMCLinkComponent";}}
		protected override string m_MON_INSPTYPECOMP				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeComp";}}									
		/// <summary>
		/// Dotted path given to the base class for the component type code.
		/// </summary>
		protected override string m_COMPTYPE						{get{return "ComponentType.Code";}}
		#endregion
	}
}
