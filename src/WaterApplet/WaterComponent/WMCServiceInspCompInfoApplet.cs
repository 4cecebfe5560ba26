/*
 * Configures the base inspection component info applet for water meter components. It adds the
 * inspection type component, the same moniker that m_MON_SERVTYPES returns, to the component list
 * under InspType.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspCompInfoApplet.
	/// </summary>
	public class WMCServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
	{
		protected override string m_MON_SERVTYPES					{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionType";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();					
			CompList.Add(m_MON_SERVTYPES, "InspType");
			return result;
		}
	}
}
