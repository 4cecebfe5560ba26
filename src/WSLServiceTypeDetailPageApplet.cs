/*
 * Configures the shared inspection-type detail page applet. It names
 * WSLCreateServiceTypeDetailApplet for creating details and, after the base set-up, registers the
 * detail-type collection under DetailLinks.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
    {
        //*************************************************************************
        //Property: m_APP_CREATESERVDETAIL
        //*************************************************************************	
        protected override string m_APP_CREATESERVDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLCreateServiceTypeDetailApplet";
            }
        }

        /// <summary>
        /// The Add runs whether or not the base set-up succeeded; only the base result is returned.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeDetailCollection", "DetailLinks");

            return res;

        }

    }
}
