/*
 * Configures the shared create-observation applet for water service line inspections. The
 * overrides name the water observation, severity and component-type search applets and the
 * monikers of the inspection, observation-definition, severity and sample-unit types.
 * SetDefaultValues runs the base set-up, then registers the single observation component under
 * ServiceInspObservation, the same key WSLCreateServiceInspApplet uses for it.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLCreateServiceInspObsApplet : Welririx.AssetManagement.AssetCreateServiceInspObsApplet
    {
        protected override string m_APP_SEVERSEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceObsSeveritySearchApplet"; }
        }

        protected override string m_APP_OBSSEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceObsSearchApplet"; }
        }

        protected override string m_APP_COMPTYPESEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLCompTypeSearchApplet"; }
        }

        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation"; }
        }
        protected override string m_MON_SERVINSPTYPESEV
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity"; }
        }
        protected override string m_MON_SERVINSP
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspection"; }
        }
        protected override string m_MON_SAMPLEUNIT
        {
            get { return "Welririx.AssetManagement.Water.WSLInspectionSampleUnit"; }
        }
        /// <summary>
        /// The base result is returned as is; the Add runs whether or not the base set-up
        /// succeeded.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionObservation", "ServiceInspObservation");

            return res;

        }

    }
}
