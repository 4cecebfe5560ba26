/*
 * Names the water detail-creation applet for the inherited detail page applet. After the base
 * defaults, it registers the inspection-type detail collection under the key DetailLinks.
 */
namespace Welririx.AssetManagement.Water    
{
	using Welririx.Core;
	public class WPServiceTypeDetailPageApplet:AssetServiceTypeDetailPageApplet
	{
		#region OVERRIDES     


		protected override string m_APP_CREATESERVDETAIL
		{
			get {return "Welririx.AssetManagement.Water.WPCreateServiceTypeDetailApplet";}
		}

		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionTypeDetailCollection", "DetailLinks");

			return LReturn;
		}
		#endregion  
  
	}
}
