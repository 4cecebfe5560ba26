/*
 * Configures the applet that creates a service type detail for water meters. It names the
 * inspection type detail moniker and WMTRServiceDetailPopApplet as the popup. After the base
 * defaults, it adds a WMTRServiceInspectionDetail component under ServiceInspDetail, the ID that
 * the popup applet also uses.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRCreateServiceTypeDetailApplet.
	/// </summary>
	public class WMTRCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
	{	
		#region protected Properties implemented from AssetCreateServiceTypeDetailApplet base class
		override protected string m_MON_SERVINSPTYPEDETAIL	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeDetail";} }
		override protected string m_APP_SERVDETAILPOP		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceDetailPopApplet";} }
		#endregion

		#region Public Interface Implementations
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionDetail", "ServiceInspDetail");

			return l_oResult;
        }
		#endregion		
	}
}
