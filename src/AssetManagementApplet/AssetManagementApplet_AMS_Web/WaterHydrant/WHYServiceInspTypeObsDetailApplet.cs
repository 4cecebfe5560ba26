/*
 * Adds the hydrant observation type under InspTypeObs after the base defaults of the observation
 * detail applet.
 */
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
	{
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
         
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation", "InspTypeObs");
			
			return result;
		}
	}
}
