/*
 * Gives the shared create-service-type-detail applet the water detail-type moniker and the class
 * name of the water detail pop-up applet. After the base defaults, it registers the water
 * inspection detail in CompList.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
	{
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeDetail";}
		}
		protected override string m_APP_SERVDETAILPOP
		{
			get{return "Welririx.AssetManagement.Water.WVServiceDetailPopApplet";}
		}

		protected override Result SetDefaultValues()
		{
			// Base defaults are set first, then the detail joins CompList as ServiceInspDetail.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionDetail", "ServiceInspDetail");		
			return result;
		}
	}
}
