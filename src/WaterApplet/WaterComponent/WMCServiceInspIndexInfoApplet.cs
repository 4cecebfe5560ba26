/*
 * Configures the base inspection index info applet for water meter components with asset type 119
 * and the inspection type index moniker. It adds the index collection component under InspIndexes
 * after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspIndexInfoApplet.
	/// </summary>
	public class WMCServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
	{		
		protected override int m_AssetType							{get{return 119;}}
		protected override string m_MON_SERVINSPNDX					{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeIndex";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();			
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeIndexCollection", "InspIndexes");
			return result;
		}
	}
}
