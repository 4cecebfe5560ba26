/*
 * Adapts the shared detail popup to hydrants. It names the inspection detail class and the
 * page-select and create-detail applets it opens, and it adds the detail component after the base
 * defaults.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Persistence;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
	{
        protected override string m_MON_SERVINSPDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionDetail";
            }
        }

        protected override string m_APP_SERVINSPDETAILPAGESEL
        {
            get
            {
                // Both popups name the same page-select and create-detail applets as
                // WHYServiceObsDetailPopApplet.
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

		protected override Result SetDefaultValues()
		{			

			Result result = base.SetDefaultValues();

			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionDetail","ServiceInspDetail");

			return result;
		}
	}
}
