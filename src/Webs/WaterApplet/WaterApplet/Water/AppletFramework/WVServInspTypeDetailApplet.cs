/*
 * After the base defaults, adds the water inspection type to CompList under InspType. It overrides
 * no other member.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
	{
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "InspType");		
			return result;
		}
	}
}
