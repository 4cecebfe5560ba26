/*
 * Searches water-main observation severities for the parent inspection type. The search can be
 * narrowed further to one observation code.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	public class WMNServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		#region Extra MetaData Code
        protected override string m_MONIKER 
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity";}
        }
        protected override string m_BIND
        {
            get {return "WMNServiceInspectionTypeObSeverity";}
        }

        public override Result PerformSearch()
        {
            Result Res = Result.Success;
            DBOperativeCollection Ops = new DBOperativeCollection();
            // This first filter is always added. It reaches the inspection type through the
            // severity's ObservationDefinitionKey relation.
            Ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMNServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
            // A null, empty or whitespace-only m_ObsCode adds no second filter, leaving only the
            // inspection-type match. A code such as " A1 " passes the check and is filtered with
            // its spaces untrimmed.
            if (m_ObsCode != null && m_ObsCode.Trim() != "")
                Ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMNServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
            Res += PerformSearchAddingWhereOps(Ops);
            return Res;
        }
		#endregion
	}
}
