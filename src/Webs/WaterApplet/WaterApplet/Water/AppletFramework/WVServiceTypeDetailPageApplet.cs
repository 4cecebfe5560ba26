/*
 * Names the water create-detail applet for the shared detail-page applet. After the base defaults,
 * it registers the water inspection-type detail collection in CompList as DetailLinks.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
	{
		protected override string m_APP_CREATESERVDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVCreateServiceTypeDetailApplet";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeDetailCollection", "DetailLinks");		
			return result;
		}
	}
}
