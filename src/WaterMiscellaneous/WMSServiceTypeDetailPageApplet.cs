/*
 * Gives the shared detail page applet the create-detail applet name. After the base defaults, it
 * adds the WMS inspection type detail collection to CompList as DetailLinks and returns the base
 * result.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
    {
        /// <summary>
        /// The detail pop-up applets name this same create-detail applet.
        /// </summary>
        protected override string m_APP_CREATESERVDETAIL { get { return "Welririx.AssetManagement.Water.WMSCreateServiceTypeDetailApplet"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeDetailCollection", "DetailLinks");

            return result;
        }

    }
}
