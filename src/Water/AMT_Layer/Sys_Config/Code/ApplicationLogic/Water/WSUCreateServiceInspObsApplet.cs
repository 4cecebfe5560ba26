namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// A subtype of the Asset Management Create Service Inspection Observation Applet that allows Water Storage Unit service inspection observations 
    /// to be created.
    /// </summary>
    public class WSUCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
    {
        /// <summary>
        /// Gets the mnemonic applet ID for the search pop that provides search criteria for selecting severities.
        /// </summary>
        protected override string m_APP_SEVERSEARCH
        {
            // The three search applet monikers match those in WSUCreateServiceInspApplet, so both
            // applets open the same WSU search pops.
            get { return "Welririx.AssetManagement.Water.WSUServiceObsSeveritySearchApplet"; }
        }

        /// <summary>
        /// Gets the mnemonic applet ID for the search pop that provides search criteria for selecting observations.
        /// </summary>
        protected override string m_APP_OBSSEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSUServiceObsSearchApplet"; }
        }

        /// <summary>
        /// Gets the mnemonic applet ID for the search pop that provides search criteria for selecting compontent types.
        /// </summary>
        protected override string m_APP_COMPTYPESEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSUCompTypeSearchApplet"; }
        }
        
        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Observation component.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get
            {
                // WSUInspectionTypeApplet and WSUServiceInspTypeObsInfoApplet return this same
                // observation moniker. All of them must name the same component.
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Observation Severity component.
        /// </summary>
        protected override string m_MON_SERVINSPTYPESEV
        {
            get
            {
                // The moniker is spelled ObSeverity, with a single "Ob", and must be matched
                // exactly wherever it is repeated.
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection component associated with this applet.
        /// </summary>
        protected override string m_MON_SERVINSP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspection";
            }
        }

        /// <summary>
        /// Gets the m_ MO n_ SAMPLEUNIT.
        /// </summary>
        protected override string m_MON_SAMPLEUNIT 
        { 
            get { return "Welririx.AssetManagement.Water.WSUInspectionSampleUnit"; } 
        }

        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults come first, and the observation entry is added after them.
            Result result = base.SetDefaultValues();

            // The observation is registered under the key ServiceInspObservation, the same key
            // WSUCreateServiceInspApplet uses for it.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionObservation", "ServiceInspObservation");

            // The base result is returned as is. The Add above runs whatever the base returned.
            return result;
        }
    }
}
