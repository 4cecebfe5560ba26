/*
 * Adds the water-pump inspection-type component, keyed InspType, to the components that the
 * inherited type-detail applet sets up by default.
 */
namespace Welririx.AssetManagement.Water  
{
	using Welririx.Core;
	public class WPServInspTypeDetailApplet:AssetServInspTypeDetailApplet
	{
		#region OVERRIDES

		

		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionType", "InspType");

			return LReturn;
		}
		#endregion    

	}
}
