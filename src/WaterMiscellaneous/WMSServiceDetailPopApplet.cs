/*
 * Configures the shared detail pop-up applet with the WMS inspection detail type and the two
 * applets it opens: page selection and create-detail. After the base defaults, it adds the detail
 * component to CompList as ServiceInspDetail.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceDetailPopApplet : AssetServiceDetailPopApplet
    {
        protected override string m_MON_SERVINSPDETAIL { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionDetail"; } }
        protected override string m_APP_SERVINSPDETAILPAGESEL { get { return "Welririx.AssetManagement.Water.WMSServiceDetailPageSelectApplet"; } }
        protected override string m_APP_SERVINSPCREATEDETAIL { get { return "Welririx.AssetManagement.Water.WMSCreateServiceTypeDetailApplet"; } }


        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionDetail", "ServiceInspDetail");

            return result;
        }
    }
}
