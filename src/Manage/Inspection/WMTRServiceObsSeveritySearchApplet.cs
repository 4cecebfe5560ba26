/*
 * Narrows the shared severity search to severities of water meter inspection-type observations,
 * filtered by inspection type and, when a code is given, by observation code.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Picks one of the severities of a water meter inspection type's observations.</summary>
	public class WMTRServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity"; } }
		protected override string m_BIND { get { return "WMTRServiceInspectionTypeObSeverity"; } }

		public override Result PerformSearch()
		{
			DBOperativeCollection ops = new DBOperativeCollection();
			ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMTRServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// A null, empty or whitespace-only m_ObsCode adds no code filter, so severities of
			// every observation of the parent type are listed; for example, " " trims to "" and is
			// skipped.
			if (m_ObsCode != null && m_ObsCode.Trim() != "")
				ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMTRServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			return PerformSearchAddingWhereOps(ops);
		}
	}
}
