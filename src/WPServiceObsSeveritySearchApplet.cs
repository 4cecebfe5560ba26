/*
 * Searches water observation severities for one parent inspection type and, when an observation
 * code is set, for that code as well.
 */
namespace Welririx.AssetManagement.Water  
{
	using System;
	using Welririx.Core;
	using Welririx.Core.Data;

	public class WPServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		#region OVERRIDES

		protected override string m_MONIKER
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObSeverity"; }
		}

		protected override string m_BIND
		{
            get { return "WPServiceInspectionTypeObSeverity"; }
		}


		/// <summary>
		/// Always filters on the parent inspection type, reached through ObservationDefinitionKey.
		/// The result of PerformSearchAddingWhereOps is combined into Success.
		/// </summary>
		public override Result PerformSearch()
		{
			Result LResult = Result.Success;
			DBOperativeCollection LConditions = new DBOperativeCollection();
            LConditions.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// The code filter is added only for non-blank codes. Null, empty or spaces-only values
			// leave it out. A value such as " P1 " adds it, and the value is passed untrimmed
			// because Trim is used only for the test.
			if (m_ObsCode!=null && m_ObsCode.Trim()!="")
			{
                LConditions.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			}
			LResult += PerformSearchAddingWhereOps((DBOperativeCollection)LConditions);
			return LResult;
		}
		#endregion
	}

}
