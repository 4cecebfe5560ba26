/*
 * Supplies the water-pump names used by the inherited component-type search applet: the
 * component-type moniker and bind name, the link-component and inspection-type-component monikers,
 * and ComponentType.Code as the field path for the component-type code.
 */
namespace Welririx.AssetManagement.Water   
{
	using Welririx.Core;
	public class WPCompTypeSearchApplet:AssetCompTypeSearchApplet
	{
		#region  OVERRIDES  
		protected override string m_MONIKER
		{
            get { return "Welririx.AssetManagement.Water.WPComponentType"; }
		}

		protected override string m_BIND
		{
            get { return "WPComponentType"; }
		}

		protected override string m_MON_ASSETLINK
		{
            get { return "Welririx.AssetManagement.Water.WPLinkComponent"; }
		}

		protected override string m_MON_INSPTYPECOMP
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeComp"; }
		}

		protected override string m_COMPTYPE
		{
			get {return "ComponentType.Code";}
		}	
		#endregion    
   
	}
}
