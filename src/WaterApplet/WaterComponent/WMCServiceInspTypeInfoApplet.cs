/*
 * Configures the base inspection type info applet for water meter components with an access-group
 * key and path and the inspection type moniker. It adds both the single inspection type and its
 * collection to the component list.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspTypeInfoApplet.
	/// </summary>
	public class WMCServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
	{		
		protected override int m_InspTypeParentAccessGroupKey		{get{return 4046;}}
		/// <summary>
		/// Same path string that WMCCreateServiceInspApplet returns.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath			{get{return "Asset Management/Water/Meter Component/Inspections/";}}
		protected override string m_MON_SERVINSPTYPE				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionType";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();			
			CompList.Add(m_MON_SERVINSPTYPE, "InspType");
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeCollection", "InspTypes");
			return result;
		}
	}
}
