/*
 * Points the shared component-type search applet at the water valve objects. It overrides the
 * moniker strings for the searched component, its bind name, the asset link and the
 * inspection-type component.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVCompTypeSearchApplet : Welririx.AssetManagement.AssetCompTypeSearchApplet
	{
		protected override string m_MONIKER
		{
			get{return "Welririx.AssetManagement.Water.WVComponentType";}
		}
		protected override string m_BIND
		{
			get{return "WVComponentType";}
		}
		protected override string m_MON_ASSETLINK
		{
			get{return "Welririx.AssetManagement.Water.WVLinkComponent";}
		}
		protected override string m_MON_INSPTYPECOMP
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeComp";}
		}
		protected override string m_COMPTYPE
		{
			// This is a dotted property path, not a moniker, so it must match a property chain on
			// the bound component.
			get{return "ComponentType.Code";}
		}
	}
}
