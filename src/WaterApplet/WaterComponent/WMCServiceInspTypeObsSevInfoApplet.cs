/*
 * Configures the base observation severity info applet for water meter components with the
 * severity moniker. It adds the severity collection component under ObsSeverity after the base
 * defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspTypeObsSevInfoApplet.
	/// </summary>
	public class WMCServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
	{
		protected override string m_MON_SERVINSPTYPEOBSEV			{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverity";}}
		
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverityCollection", "ObsSeverity");
			return result;
		}
	}
}
