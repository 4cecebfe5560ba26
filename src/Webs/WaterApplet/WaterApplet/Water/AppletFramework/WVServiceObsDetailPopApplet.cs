/*
 * Configures the shared observation detail pop-up with the water inspection observation moniker.
 * It also names the page-select and create-detail applets, the same two the service detail pop-up
 * returns. It adds nothing to CompList.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
	{
		protected override string m_MON_SERVINSPOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionObservation";}
		}
		protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceDetailPageSelectApplet";}
		}
		protected override string m_APP_SERVINSPCREATEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVCreateServiceTypeDetailApplet";}
		}
	}
}
