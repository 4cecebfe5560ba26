/*
 * Points the shared detail page selection applet at the WMS service inspection detail type and its
 * binding name.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
    {
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionDetail"; } }
        protected override string m_BIND { get { return "WMSServiceInspectionDetail"; } }
    }
}
