/*
 * Gives the shared component type search applet the WMS component type, link component and
 * inspection type component names, along with the binding name WMSComponentType and the field path
 * ComponentType.Code. It adds no logic of its own.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSCompTypeSearchApplet : AssetCompTypeSearchApplet
    {
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMSComponentType"; } }
        protected override string m_BIND { get { return "WMSComponentType"; } }
        protected override string m_MON_ASSETLINK { get { return "Welririx.AssetManagement.Water.WMSLinkComponent"; } }
        protected override string m_MON_INSPTYPECOMP { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeComp"; } }
        protected override string m_COMPTYPE { get { return "ComponentType.Code"; } }

    }
}
