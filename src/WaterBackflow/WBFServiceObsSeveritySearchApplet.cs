/*
 * Searches water backflow observation severities. The search is always restricted to one
 * inspection type and, when an observation code is set, to that code as well. Both filters are
 * passed to PerformSearchAddingWhereOps.
 */
namespace Welririx.AssetManagement.Water
{
	
	using System;
	using Welririx.Core;
	using Welririx.Core.Data;

	/// <summary>
	/// Implements an applet for search through entity <b>WBFServiceInspectionTypeObSeverity</b>.
	/// </summary>
	public class WBFServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		#region Protected overrides

        protected override string m_MONIKER { get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity"; } }
		protected override string m_BIND { get { return @"WBFServiceInspectionTypeObSeverity"; } }

		public override Result PerformSearch()
		{
			Result rsl = Result.Success;			
			DBOperativeCollection whereOps     = new DBOperativeCollection();
			whereOps.Add(new IDOperativeByCommonID(@"AssetManagement.Water", @"WBFServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// A null, empty or whitespace-only m_ObsCode adds no code filter, so every severity of
			// the inspection type matches. For example, "  " trims to "" and is skipped. Any other
			// value is passed to the filter untrimmed.
			if (!((m_ObsCode == null)	|| (m_ObsCode.Trim() == "")))
				whereOps.Add(new IDOperativeByCommonID(@"AssetManagement.Water", @"WBFServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));

			rsl += PerformSearchAddingWhereOps(whereOps);
			return rsl;
		}

		#endregion
	}
}
