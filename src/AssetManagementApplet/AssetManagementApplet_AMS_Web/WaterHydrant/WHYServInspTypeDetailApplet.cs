/*
 * Extends the inspection-type detail applet by adding the hydrant inspection type under InspType
 * after the base defaults.
 */
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
	{
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
               
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType", "InspType");
            
			return result;
		}
	}
}
