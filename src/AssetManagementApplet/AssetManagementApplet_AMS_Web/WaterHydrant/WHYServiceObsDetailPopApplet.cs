/*
 * Adapts the shared observation detail popup to hydrants. It names the inspection observation
 * class and the same page-select and create-detail applets as WHYServiceDetailPopApplet.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Persistence;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
	{
        protected override string m_MON_SERVINSPOBS
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionObservation";
            }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceDetailPageSelectApplet";
            }
        }

        protected override string m_APP_SERVINSPCREATEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYCreateServiceTypeDetailApplet";
            }
        }
	}
}
