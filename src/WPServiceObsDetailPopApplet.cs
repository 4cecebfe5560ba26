/*
 * Sets the water inspection-observation moniker and the page-select and detail-creation applets
 * for the inherited observation pop-up. These are the same applet names that
 * WPServiceDetailPopApplet returns.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	public class WPServiceObsDetailPopApplet:AssetServiceObsDetailPopApplet
	{
		#region OVERRIDES   

		protected override string m_MON_SERVINSPOBS
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionObservation";}
		}

		protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			get {return "Welririx.AssetManagement.Water.WPServiceDetailPageSelectApplet";}
		}

		protected override string m_APP_SERVINSPCREATEDETAIL
		{
			get {return "Welririx.AssetManagement.Water.WPCreateServiceTypeDetailApplet";}
		}

		#endregion   
    
	}
}
