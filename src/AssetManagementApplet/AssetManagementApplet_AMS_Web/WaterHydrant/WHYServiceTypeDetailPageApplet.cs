/*
 * Names the create-detail applet for the shared detail-page applet. It adds the hydrant detail
 * collection under DetailLinks after the base defaults.
 */
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
	{
		protected override string m_APP_CREATESERVDETAIL
		{
			get
			{				
				return "Welririx.AssetManagement.Water.WHYCreateServiceTypeDetailApplet";
			}
		}

		protected override Result SetDefaultValues()
		{			
			Result result = base.SetDefaultValues();

			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeDetailCollection", "DetailLinks");
			
			return result;
		}
	}
}
