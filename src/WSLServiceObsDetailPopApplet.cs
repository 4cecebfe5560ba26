/*
 * Configures the shared observation-detail pop-up applet with the water inspection observation
 * moniker. It names the same page-select and create-detail applets as WSLServiceDetailPopApplet
 * but registers no components of its own.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
    {
        protected override string m_MON_SERVINSPOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionObservation"; }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceDetailPageSelectApplet"; }
        }

        protected override string m_APP_SERVINSPCREATEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLCreateServiceTypeDetailApplet"; }
        }

    }
}
