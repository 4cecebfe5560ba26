/*
 * Points the shared create-detail applet at the hydrant inspection-type detail class and its popup
 * applet. It then adds the hydrant inspection detail component after the base defaults.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Persistence;

namespace Welririx.AssetManagement.Water
{
	public class WHYCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
	{
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeDetail";
            }
        }

		protected override string m_APP_SERVDETAILPOP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceDetailPopApplet";
			}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			
			// Registered under ServiceInspDetail, the same name WHYServiceDetailPopApplet uses.
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionDetail", "ServiceInspDetail");
			
			return result;
		}
	}
}
