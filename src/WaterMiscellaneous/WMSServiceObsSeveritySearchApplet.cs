/*
 * Searches WMS observation severities for a single inspection type, optionally narrowed to one
 * observation code, and binds the results as WMSServiceInspectionTypeObSeverity.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
    {
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity"; } }
        protected override string m_BIND { get { return "WMSServiceInspectionTypeObSeverity"; } }

        public override Result PerformSearch()
        {
            Result result = Result.Success;

            DBOperativeCollection dbOpColl = new DBOperativeCollection();

            // The path walks from the severity through its observation definition to the
            // inspection type, which is compared with m_ParentKey.
            dbOpColl.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMSServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType",
                                                               m_ParentKey));

            // Null, empty and blank codes skip the code filter. With m_ObsCode set to two spaces,
            // Trim gives an empty string and only the inspection type filter is passed. With AB,
            // both filters are passed.
            if ((m_ObsCode != null) && (m_ObsCode.Trim() != ""))
            {
                dbOpColl.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMSServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode",
                                                               m_ObsCode));
            }

            result = result + PerformSearchAddingWhereOps(dbOpColl);


            return result;
        }
	}
}
