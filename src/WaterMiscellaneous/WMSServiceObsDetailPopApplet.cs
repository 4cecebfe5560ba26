/*
 * Configures the shared observation detail pop-up with the WMS inspection observation type. It
 * uses the same page selection and create-detail applets that WMSServiceDetailPopApplet opens.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
    {
        protected override string m_MON_SERVINSPOBS { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionObservation"; } }
        protected override string m_APP_SERVINSPDETAILPAGESEL { get { return "Welririx.AssetManagement.Water.WMSServiceDetailPageSelectApplet"; } }
        protected override string m_APP_SERVINSPCREATEDETAIL { get { return "Welririx.AssetManagement.Water.WMSCreateServiceTypeDetailApplet"; } }

    }
}
