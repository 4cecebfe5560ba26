/*
 * Sets the water-pump inspection-type-detail moniker and the detail pop-up applet for the
 * inherited detail-creation applet. After the base defaults it adds the inspection-detail
 * component under the key ServiceInspDetail, written as a literal moniker.
 */
namespace Welririx.AssetManagement.Water   
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.Core.Exceptions;

	public class WPCreateServiceTypeDetailApplet:AssetCreateServiceTypeDetailApplet
	{

		#region OVERRIDES    
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeDetail";}
		}

		protected override string m_APP_SERVDETAILPOP
		{
			get {return "Welririx.AssetManagement.Water.WPServiceDetailPopApplet";}
		}




		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionDetail","ServiceInspDetail");

			return LReturn;
		}
		#endregion  

  
	}
}
