/*
 * Supplies the WMS inspection type detail name and the detail pop-up applet to the shared
 * create-detail applet. After the base defaults, it adds the WMS inspection detail to CompList
 * under the name ServiceInspDetail.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;
using Welririx.UI;

namespace Welririx.AssetManagement.Water
{
    public class WMSCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
    {
        protected override string m_MON_SERVINSPTYPEDETAIL { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeDetail"; } }
        protected override string m_APP_SERVDETAILPOP { get { return "Welririx.AssetManagement.Water.WMSServiceDetailPopApplet"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // WMSServiceDetailPopApplet adds this same entry.
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionDetail", "ServiceInspDetail");

            return result;
        }
    }
}
