/*
 * Narrows the shared observation search to water meter inspection-type observations of the parent
 * inspection type.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Picks one of a water meter inspection type's observations.</summary>
	public class WMTRServiceObsSearchApplet : AssetObsSearchApplet
	{
		protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation"; } }
		protected override string m_BIND { get { return "WMTRServiceInspectionTypeObservation"; } }

		public override Result PerformSearch()
		{
			DBOperativeCollection ops = new DBOperativeCollection();
			// The filter follows the observation to its InspectionType's InspectionType and
			// compares that with m_ParentKey, and the base search then runs with this extra where
			// clause.
			ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMTRServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			return PerformSearchAddingWhereOps(ops);
		}
	}
}
