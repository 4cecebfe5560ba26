/*
 * Adapts the observation info applet to water meters by naming the observation moniker and
 * WMTRServiceObsDetailPopApplet as its popup applet. SetDefaultValues runs the base first. It then
 * adds the observation collection and a single observation under the IDs held in the inherited
 * members m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION, not under literals, so those IDs are set only
 * in the base.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceInspTypeObsInfoApplet.
	/// </summary>
	public class WMTRServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
	{
        #region protected Properties implemented from AssetServiceInspTypeObsInfoApplet base class
        override protected string m_MON_SERVINSPTYPEOBS    { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation";        } }
        override protected string m_APP_SERVDETAILPOP      { get{ return "Welririx.AssetManagement.Water.WMTRServiceObsDetailPopApplet";       } }
		#endregion				

		#region Public Interface Methods
        protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);			
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation", m_CL_OBSERVATION);			
			return l_oResult;
		}		
		#endregion				
	}
}
