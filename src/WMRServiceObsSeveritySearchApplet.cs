/*
 * Searches water observation severities for one inspection type, optionally narrowed to one
 * observation code.
 */
namespace Welririx.AssetManagement.Water
{
	using System;

	using Welririx.Core;
	using Welririx.Core.Data;

	/// <summary>
	/// Summary description for WMRServiceObsSeveritySearchApplet.
	/// </summary>
	public class WMRServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		#region Protected Methods
		protected override string m_MONIKER 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity"; }	}

		protected override string m_BIND 
		{	get { return "WMRServiceInspectionTypeObSeverity"; }	}
		#endregion

		#region Public Methods
		public override Result PerformSearch()
		{
			Result aResult = Result.Success;
			
			DBOperativeCollection WhereOps = new DBOperativeCollection();
			WhereOps.Add(new IDOperativeByCommonID(
				"AssetManagement.Water",
				"WMRServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType",  
				m_ParentKey));
      
			// The code filter is added only when the code is non-null and its text is not blank.
			// For example, a code of two spaces trims to an empty string, so the search runs with
			// the inspection type filter on m_ParentKey alone.
			if (m_ObsCode != null && m_ObsCode.Trim()!="")
			{
				WhereOps.Add(new IDOperativeByCommonID(
					"AssetManagement.Water",
					"WMRServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode",  
					m_ObsCode));
			}
			aResult += PerformSearchAddingWhereOps(WhereOps);
			return aResult;
		}
		#endregion
	}
}
