/*
 * Water pump station variant of the generic create-service-type-detail applet. It supplies only
 * the pump-station names of the inspection-type-detail object and of the detail popup applet.
 * After the base defaults it adds a WPSServiceInspectionDetail component under the key
 * ServiceInspDetail.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.AssetManagement.Water;
using Welririx.Core;
using Welririx.Core.Context;
using Welririx.UI.Web.Controls;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    public class WPSCreateServiceTypeDetailApplet: Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
    {
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeDetail";
            }
        }

        protected override string m_APP_SERVDETAILPOP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceDetailPopApplet";
            }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionDetail", "ServiceInspDetail");
            return result;
        }
    }
}
