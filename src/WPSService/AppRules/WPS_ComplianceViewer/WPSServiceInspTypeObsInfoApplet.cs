/*
 * Pump station version of the observation info applet. It names the observation object and the
 * WPSServiceObsDetailPopApplet popup. After the base defaults it registers the observation
 * collection and a single observation under keys taken from the inherited m_CL_SERVINSPTYPEOBS and
 * m_CL_OBSERVATION, so these keys follow the base class.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
    {
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation"; }
        }

        protected override string m_APP_SERVDETAILPOP
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceObsDetailPopApplet"; }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation", m_CL_OBSERVATION);
            return result;
        }

    }
}
