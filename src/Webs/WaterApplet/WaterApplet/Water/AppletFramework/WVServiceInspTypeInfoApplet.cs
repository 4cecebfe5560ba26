/*
 * Configures the shared inspection-type info applet for water valves. It supplies a parent
 * access-group key, the access-group path shared with the create and update applets, and the water
 * inspection type moniker. SetDefaultValues registers both the single type and its collection.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
	{
		/// <summary>
		/// A literal key handed to the base; nothing here derives it from the path below.
		/// </summary>
		protected override int m_InspTypeParentAccessGroupKey
		{
			get{return 4076;}
		}
		protected override string m_InspTypeAccessGroupPath
		{
			get{return "Asset Management/Water/Valve/Inspections/";}
		}
		protected override string m_MON_SERVINSPTYPE
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionType";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "InspType");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeCollection", "InspTypes");		
			return result;
		}
	}
}
