/*
 * Configures the shared create-observation applet for water miscellaneous service inspections. It
 * supplies three search applet names (severity, observation and component type) and four component
 * type names (observation definitions, severities, the inspection and sample units).
 * SetDefaultValues adds one observation entry to CompList after the base defaults and returns the
 * base result.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.Core.UI.Web;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
    {

        /// <summary>
        /// The create inspection applet gives these same three search applet names, so both open
        /// the same WMS search applets.
        /// </summary>
        protected override string m_APP_SEVERSEARCH { get { return "Welririx.AssetManagement.Water.WMSServiceObsSeveritySearchApplet"; } }
        protected override string m_APP_OBSSEARCH { get { return "Welririx.AssetManagement.Water.WMSServiceObsSearchApplet"; } }
        protected override string m_APP_COMPTYPESEARCH { get { return "Welririx.AssetManagement.Water.WMSCompTypeSearchApplet"; } }

        protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation"; } }
        protected override string m_MON_SERVINSPTYPESEV { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity"; } }

        protected override string m_MON_SERVINSP { get { return "Welririx.AssetManagement.Water.WMSServiceInspection"; } }
        protected override string m_MON_SAMPLEUNIT { get { return "Welririx.AssetManagement.Water.WMSInspectionSampleUnit"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionObservation", "ServiceInspObservation");
            return result;
        }
	}
}
