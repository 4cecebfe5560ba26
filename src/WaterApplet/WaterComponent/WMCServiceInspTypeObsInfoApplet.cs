/*
 * Configures the base observation info applet for water meter components with the observation
 * moniker and the popup applet. It adds the observation collection and a single observation to the
 * component list, under keys taken from the base-class members m_CL_SERVINSPTYPEOBS and
 * m_CL_OBSERVATION.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspTypeObsInfoApplet.
	/// </summary>
	public class WMCServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
	{		
		protected override string m_MON_SERVINSPTYPEOBS				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation";}}
		protected override string m_APP_SERVDETAILPOP				{get{return "Welririx.AssetManagement.Water.WMCServiceObsDetailPopApplet";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();		
	
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation", m_CL_OBSERVATION);
		
			return result;
		}
	}
}
