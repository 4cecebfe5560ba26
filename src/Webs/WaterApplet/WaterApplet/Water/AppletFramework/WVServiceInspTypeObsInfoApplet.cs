/*
 * Sets the shared observation-info applet to the water observation-type moniker and the water
 * observation detail pop-up. It registers the observation collection and the single observation in
 * CompList.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
	{
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation";}
		}
		protected override string m_APP_SERVDETAILPOP
		{
			get{return "Welririx.AssetManagement.Water.WVServiceObsDetailPopApplet";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// The CompList names come from the base members m_CL_SERVINSPTYPEOBS and
			// m_CL_OBSERVATION rather than literals, so they follow whatever the base defines.
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);		
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation", m_CL_OBSERVATION);		
			return result;
		}
	}
}
