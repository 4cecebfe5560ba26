/*
 * Binds the service detail popup applet to water-meter classes: the inspection detail moniker,
 * plus the names of the page-select and create-detail applets, both of which are defined among
 * these water-meter classes. After the base defaults, SetDefaultValues adds a
 * WMTRServiceInspectionDetail component under ServiceInspDetail, the same ID that
 * WMTRCreateServiceTypeDetailApplet uses.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceDetailPopApplet.
	/// </summary>
	public class WMTRServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
	{
        #region protected Properties implemented from AssetServiceDetailPopApplet base class
        override protected string m_MON_SERVINSPDETAIL			{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionDetail";		} }
        override protected string m_APP_SERVINSPDETAILPAGESEL	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceDetailPageSelectApplet";	} }
		override protected string m_APP_SERVINSPCREATEDETAIL	{ get{ return "Welririx.AssetManagement.Water.WMTRCreateServiceTypeDetailApplet";		} }
		#endregion

		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionDetail", "ServiceInspDetail");
			return l_oResult;
        }
		#endregion	
	}
}
