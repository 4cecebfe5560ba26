/*
 * Supplies water-main values to the shared component-type search. Each override returns a fixed
 * string that the base AssetCompTypeSearchApplet reads in place of its own, and no state or logic
 * is kept here.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
	public class WMNCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		#region Extra MetaData Code

        protected override string m_MONIKER 
        {
            get {return "Welririx.AssetManagement.Water.WMNComponentType";}
        }
        protected override string m_BIND
        {
            get {return "WMNComponentType";}
        }
        protected override string m_MON_ASSETLINK
        {
            get {return "Welririx.AssetManagement.Water.WMNLinkComponent";}
        }
        protected override string m_MON_INSPTYPECOMP
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeComp";}
        }
        protected override string m_COMPTYPE
        {
            // This is a dotted field path, not a type name: it reaches Code through the
            // ComponentType relation.
            get {return "ComponentType.Code";}
        }
		#endregion
	}
}
