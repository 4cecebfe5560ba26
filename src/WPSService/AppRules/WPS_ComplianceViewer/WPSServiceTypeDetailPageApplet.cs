/*
 * Pump station version of the service type detail page applet. WPSCreateServiceTypeDetailApplet is
 * its create-detail applet. After the base defaults it registers the detail collection under the
 * key DetailLinks.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
    {
        protected override string m_APP_CREATESERVDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSCreateServiceTypeDetailApplet"; 
            }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeDetailCollection", "DetailLinks");
            return result;
        }

    }
}
