/*
 * Gives the shared component-info applet the water inspection type moniker. After the base
 * defaults, it adds that type to CompList under InspType, the same name the type-detail and
 * type-info applets use.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
	{
		protected override string m_MON_SERVTYPES
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionType";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "InspType");		
			return result;
		}
	}
}
