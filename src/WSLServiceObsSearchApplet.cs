/*
 * Restricts the shared observation search to water observation definitions that belong to one
 * inspection type.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceObsSearchApplet : Welririx.AssetManagement.AssetObsSearchApplet
    {
        protected override string m_MONIKER
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation"; }
        }
        protected override string m_BIND
        {
            get { return "WSLServiceInspectionTypeObservation"; }
        }

        /// <summary>
        /// Builds a one-item filter that matches the definition's InspectionType.InspectionType
        /// path against the inherited m_ParentKey. It passes the filter to
        /// PerformSearchAddingWhereOps and combines that result with the initial Success through
        /// the Result += operator.
        /// </summary>
        public override Result PerformSearch()
        {
            Result res = Result.Success;
            DBOperativeCollection optAnd = new DBOperativeCollection();
            optAnd.Add(new IDOperativeByCommonID("AssetManagement.Water", "WSLServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
            res += PerformSearchAddingWhereOps(optAnd);
            return res;
        }
    }
}
