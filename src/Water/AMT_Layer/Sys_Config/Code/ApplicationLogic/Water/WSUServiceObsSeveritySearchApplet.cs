namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.AssetManagement;
using Welririx.Core.Data;
using Welririx.Core;

    /// <summary>
    /// Search pop for observation severities. It is always filtered by inspection type and
    /// optionally by observation code.
    /// </summary>
    public class WSUServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
    {
        /// <summary>
        /// Gets the MNEMONIC ID for the Activity component associated with this applet.
        /// </summary>
        protected override string m_MONIKER
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity";
            }
        }

        /// <summary>
        /// Gets the BIND ID for the Activity component associated with this applet.
        /// </summary>
        protected override string m_BIND
        {
            get
            {
                return "WSUServiceInspectionTypeObSeverity";
            }
        }

        /// <summary>
        /// The method that performs the search in the data store.
        /// </summary>
        /// <returns>Indicates success or failure.</returns>
        public override Result PerformSearch()
        {
            Result result = Result.Success;
            DBOperativeCollection oDBOperativeCollection = new DBOperativeCollection();
            // The inspection type filter from m_ParentKey is always added.
            oDBOperativeCollection.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSUServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
            
            // The code filter is added only for a non-null code that is not blank after trimming.
            // With a null, empty or all-space code, every severity of the inspection type is
            // returned. The untrimmed m_ObsCode is what gets passed.
            if (m_ObsCode != null && m_ObsCode.Trim() != "")
            {
                // Column name in element i.e. WSUServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode
                oDBOperativeCollection.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSUServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
            }

            // Both path strings start with the m_BIND name, so renaming the component means
            // changing all three.
            result += base.PerformSearchAddingWhereOps(oDBOperativeCollection);
            return result;
        }
    }
}
