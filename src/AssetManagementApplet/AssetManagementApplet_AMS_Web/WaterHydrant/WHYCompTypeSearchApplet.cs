/*
 * Configures the shared component-type search for hydrants by supplying only strings that the
 * inherited search applet reads. These are the moniker and bind name of the searched type, the
 * monikers of the link and inspection-type component classes, and the field path of the component
 * type code.
 */
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYCompTypeSearchApplet : Welririx.AssetManagement.AssetCompTypeSearchApplet
	{
        //Define Variables
        protected override string m_MONIKER
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYComponentType";
            }
        }

        protected override string m_BIND
        {
            get
            {
                return "WHYComponentType";
            }
        }
        
        protected override string m_MON_ASSETLINK
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYLinkComponent";
            }
        }

        protected override string m_MON_INSPTYPECOMP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeComp";
            }
        }

        protected override string m_COMPTYPE
        {
            get
            {
                // Unlike the other overrides, this is a dotted field path on the searched type,
                // not a fully qualified class moniker.
                return "ComponentType.Code";
            }
        }
	}
}
