/*
 * Pump station version of the service detail popup. It names the WPSServiceInspectionDetail object
 * and the page-select applet, and after the base defaults registers a detail component under
 * ServiceInspDetail.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
    {
        protected override string m_MON_SERVINSPDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspectionDetail";
            }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceDetailPageSelectApplet"; }


        }

        /// <summary>
        /// WPSCreateServiceTypeDetailApplet in turn names this class as its m_APP_SERVDETAILPOP, so
        /// the two refer to each other by name.
        /// </summary>
        protected override string m_APP_SERVINSPCREATEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WPSCreateServiceTypeDetailApplet"; }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionDetail", "ServiceInspDetail");
            return result;
        }
    }
}
