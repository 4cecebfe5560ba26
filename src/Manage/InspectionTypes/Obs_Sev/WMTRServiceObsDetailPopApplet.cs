/*
 * Supplies the water-meter names for the observation popup applet: the inspection observation
 * moniker, plus the same page-select and create-detail applet names that
 * WMTRServiceDetailPopApplet returns. It does not override SetDefaultValues, so its components are
 * whatever the base sets up.
 */
namespace Welririx.AssetManagement.Water 
{
	public class WMTRServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
	{
        #region protected Properties implemented from AssetServiceObsDetailPopApplet base class
        override protected string m_MON_SERVINSPOBS			   { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionObservation";	        } }
        override protected string m_APP_SERVINSPDETAILPAGESEL { get{ return "Welririx.AssetManagement.Water.WMTRServiceDetailPageSelectApplet"; } }
		override protected string m_APP_SERVINSPCREATEDETAIL  { get{ return "Welririx.AssetManagement.Water.WMTRCreateServiceTypeDetailApplet";  } }
		#endregion
		
		public WMTRServiceObsDetailPopApplet() : base()
		{
		}		
	}
}
