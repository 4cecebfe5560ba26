/*
 * Adds the water inspection-type observation component under the key InspTypeObs, after the
 * inherited observation-detail applet's own defaults.
 */
namespace Welririx.AssetManagement.Water   
{
	using Welririx.Core;

	public class WPServiceInspTypeObsDetailApplet:AssetServiceInspTypeObsDetailApplet
	{
		#region OVERRIDES   


		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation", "InspTypeObs");

			return LReturn;
		}

		#endregion   
 
  
	}
}
