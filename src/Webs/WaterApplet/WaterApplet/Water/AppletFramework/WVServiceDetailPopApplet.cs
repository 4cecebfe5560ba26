/*
 * Configures the shared service-detail pop-up for water valves. It supplies the water inspection
 * detail moniker and the class names of the applets used for page selection and for creating a
 * detail. The observation detail pop-up returns the same two applet names.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
	{
		protected override string m_MON_SERVINSPDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionDetail";}
		}
		protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceDetailPageSelectApplet";}
		}
		protected override string m_APP_SERVINSPCREATEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVCreateServiceTypeDetailApplet";}
		}

		protected override Result SetDefaultValues()
		{
			// Base defaults come first, then the detail is registered as ServiceInspDetail.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionDetail", "ServiceInspDetail");		
			return result;
		}
	}
}
