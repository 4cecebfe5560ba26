/*
 * Adapts the shared observation-creation applet to hydrants. It names the severity, observation
 * and component-type search applets it opens, and the monikers of the observation type, severity,
 * inspection and sample-unit classes. In SetDefaultValues it adds the hydrant observation
 * component after the base defaults. Its search applet and moniker strings match those in
 * WHYCreateServiceInspApplet, so both change together.
 */
namespace Welririx.AssetManagement.Water
{
	public class WHYCreateServiceInspObsApplet : Welririx.AssetManagement.AssetCreateServiceInspObsApplet
	{
        //Define Variables
        protected override string m_APP_SEVERSEARCH
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceObsSeveritySearchApplet";
            }
        }

        protected override string m_APP_OBSSEARCH
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceObsSearchApplet";
            }
        }

        protected override string m_APP_COMPTYPESEARCH
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYCompTypeSearchApplet";
            }
        }

        protected override string m_MON_SERVINSPTYPEOBS
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation";
            }
        }


        protected override string m_MON_SERVINSPTYPESEV
        {
        
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity";
            }
        }

        protected override string m_MON_SERVINSP
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspection";
            }
        }

        protected override string m_MON_SAMPLEUNIT
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYInspectionSampleUnit";
            }
        }
        
        /// <summary>
        /// Runs the base defaults first and returns their result. The single added entry uses the
        /// same ServiceInspObservation name that WHYCreateServiceInspApplet registers.
        /// </summary>
        protected override Welririx.Core.Result SetDefaultValues()
		{
			Welririx.Core.Result result = base.SetDefaultValues();
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionObservation", "ServiceInspObservation");

			return result;
       }      

	}
}
