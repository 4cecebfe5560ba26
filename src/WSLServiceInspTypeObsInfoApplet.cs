/*
 * Configures the shared observation-info applet with the water observation-definition moniker and
 * names WSLServiceObsDetailPopApplet as its detail pop-up. SetDefaultValues registers the
 * collection and single forms under keys taken from the inherited members m_CL_SERVINSPTYPEOBS and
 * m_CL_OBSERVATION rather than from literals.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
    {
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation"; }
        }
        protected override string m_APP_SERVDETAILPOP
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceObsDetailPopApplet"; }
        }

        /// <summary>
        /// Both Adds run after the base set-up whatever its result, and that result is what is
        /// returned.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation", m_CL_OBSERVATION);

            return res;

        }

    }
}
