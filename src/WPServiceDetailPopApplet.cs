/*
 * Configures the inherited detail pop-up applet for water pumps: the inspection-detail moniker,
 * the page-select applet and the detail-creation applet it opens. SetDefaultValues adds the
 * inspection detail, taken from the m_MON_SERVINSPDETAIL override, under the key ServiceInspDetail
 * after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.Core.Exceptions;
	using Welririx.UI.Web.Controls;

	public class WPServiceDetailPopApplet:AssetServiceDetailPopApplet
	{
		#region OVERRIDES	

		protected override string m_MON_SERVINSPDETAIL
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionDetail";}
		}

		protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			get {return "Welririx.AssetManagement.Water.WPServiceDetailPageSelectApplet";}
		}
		
		protected override string m_APP_SERVINSPCREATEDETAIL 
		{
			get {return "Welririx.AssetManagement.Water.WPCreateServiceTypeDetailApplet";}
		}

		
		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add(m_MON_SERVINSPDETAIL,"ServiceInspDetail");
			return LReturn;
		}
		#endregion

	}
}
