/*
 * Configures the shared observation info applet with the WMS inspection type observation name and
 * the observation pop-up applet. It then adds the observation collection and a single observation
 * to CompList.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;
using Welririx.Core.Localisation;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
    {

        protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation"; } }

        protected override string m_APP_SERVDETAILPOP { get { return "Welririx.AssetManagement.Water.WMSServiceObsDetailPopApplet"; } }


        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // The names come from the inherited members m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION
            // rather than from string literals, unlike the other applets here.
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation", m_CL_OBSERVATION);

            return result;
        }

    }
}
