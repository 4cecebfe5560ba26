namespace Welririx.AssetManagement.Water { 
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// Search pop for observations. Results are limited to the inspection type held in m_ParentKey.
    /// </summary>
    public class WSUServiceObsSearchApplet : AssetObsSearchApplet
    {
        /// <summary>
        /// Gets the MNEMONIC ID for the Activity component associated with this applet.
        /// </summary>
        protected override string m_MONIKER
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation";
            }
        }

        /// <summary>
        /// Gets the BIND ID for the Activity component associated with this applet.
        /// </summary>
        protected override string m_BIND
        {
            get
            {
                return "WSUServiceInspectionTypeObservation";
            }
        }

        /// <summary>
        /// The method that performs the search in the data store.
        /// </summary>
        /// <returns>Indicates success or failure.</returns>
        public override Result PerformSearch()
        {
            Result result       = Result.Success;
            // Extra where-clause operators handed to the base search.
            DBOperativeCollection oCollDBOps = new DBOperativeCollection();

            // Column name in element i.e. WSUServiceInspectionTypeObservation.InspectionType.InspectionType
            oCollDBOps.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSUServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));

            // The filter path starts with the same name as m_BIND, so renaming the component means
            // changing both strings.
            result += base.PerformSearchAddingWhereOps(oCollDBOps);
            return result;
        }
    }
}
