/*
 * Restricts the shared severity search to water severity definitions whose observation definition
 * belongs to one inspection type, and also to one observation code when a code is set.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceObsSeveritySearchApplet : Welririx.AssetManagement.AssetObsSeveritySearchApplet
    {
        #region Properties

        protected override string m_MONIKER
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity"; }
        }
        protected override string m_BIND
        {
            get { return "WSLServiceInspectionTypeObSeverity"; }
        }
        #endregion
        /// <summary>
        /// The parent-key filter is always added. The code filter is added only when m_ObsCode is
        /// non-null and not blank after trimming: "  " adds nothing, while "A1" adds a second
        /// filter. All filters go in the same collection passed to PerformSearchAddingWhereOps.
        /// </summary>
        public override Result PerformSearch()
        {
            Result res = Result.Success;
            DBOperativeCollection optAnd = new DBOperativeCollection();
            optAnd.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSLServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
            if (m_ObsCode != null && m_ObsCode.Trim() != "")
            {
                optAnd.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSLServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
            }
            res += PerformSearchAddingWhereOps(optAnd);
            return res;
        }
    }
}
