/*
 * Searches water backflow observation definitions, restricted to the inspection type held in
 * m_ParentKey.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;

	/// <summary>
	/// Implements an applet for search through entity <b>WBFServiceInspectionTypeObservation</b>.
	/// </summary>
	public class WBFServiceObsSearchApplet : AssetObsSearchApplet
	{
		#region Protected overrides

        protected override string m_MONIKER { get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation"; } }
		protected override string m_BIND { get { return @"WBFServiceInspectionTypeObservation"; } }

		public override Result PerformSearch()
		{
			Result rsl = Result.Success;
			DBOperativeCollection whereOps = new DBOperativeCollection();
			// Filters on the inspection-type path of the observation entity. The collection then
			// goes to PerformSearchAddingWhereOps, whose result is combined into rsl with +=.
			whereOps.Add(new IDOperativeByCommonID(@"AssetManagement.Water", @"WBFServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			rsl += PerformSearchAddingWhereOps(whereOps);
			return rsl;
		}

		#endregion
	}
}
