/*
 * Pump station version of the observation detail popup. It only overrides names, pointing the base
 * at the WPSServiceInspectionObservation object, the page-select applet and
 * WPSCreateServiceTypeDetailApplet. Unlike WPSServiceDetailPopApplet, it registers no components
 * of its own.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
    {
        protected override string m_MON_SERVINSPOBS
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionObservation"; }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceDetailPageSelectApplet"; }
        }

        protected override string m_APP_SERVINSPCREATEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WPSCreateServiceTypeDetailApplet"; }
        }
    }
}
