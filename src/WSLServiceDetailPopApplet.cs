/*
 * Configures the shared detail pop-up applet for water service inspection details. It names
 * WSLServiceDetailPageSelectApplet for page selection and WSLCreateServiceTypeDetailApplet for
 * creating details. After the base set-up it registers the detail component under
 * ServiceInspDetail and returns the base result.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
    {
        protected override string m_MON_SERVINSPDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionDetail"; }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceDetailPageSelectApplet"; }
        }

        protected override string m_APP_SERVINSPCREATEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLCreateServiceTypeDetailApplet"; }
        }

        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionDetail", "ServiceInspDetail");

            return res;

        }
    }
}
