/*
 * Points the shared component-type search applet at water service line data. It overrides five
 * string properties: the monikers of the component-type, link-component and
 * inspection-type-component types, the binding name, and the dotted member path for the component
 * type code. WSLCreateServiceInspApplet and WSLCreateServiceInspObsApplet both name this class as
 * their component-type search applet.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLCompTypeSearchApplet : Welririx.AssetManagement.AssetCompTypeSearchApplet
    {
        protected override string m_MONIKER
        {
            get { return "Welririx.AssetManagement.Water.WSLComponentType"; }
        }
        protected override string m_BIND
        {
            get { return "WSLComponentType"; }
        }
        protected override string m_MON_ASSETLINK
        {
            get { return "Welririx.AssetManagement.Water.WSLLinkComponent"; }
        }
        protected override string m_MON_INSPTYPECOMP
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeComp"; }
        }
        protected override string m_COMPTYPE
        {
            get { return "ComponentType.Code"; }
        }



    }
}
