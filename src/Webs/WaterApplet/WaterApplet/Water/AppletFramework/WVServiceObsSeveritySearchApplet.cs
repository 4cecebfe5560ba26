/*
 * Searches water observation severities within one inspection type, optionally narrowed to one
 * observation code. PerformSearch always adds a condition on the parent inspection type. It adds a
 * second condition, on the observation code, only when a code is given, and then passes the
 * conditions to PerformSearchAddingWhereOps.
 */
using System;
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceObsSeveritySearchApplet : Welririx.AssetManagement.AssetObsSeveritySearchApplet
	{
		protected override string m_MONIKER
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity";}
		}
		protected override string m_BIND
		{
			get{return "WVServiceInspectionTypeObSeverity";}
		}

		public override Result PerformSearch()
		{
			Result myResult = Result.Success;
			DBOperativeCollection operatives = new DBOperativeCollection();
			//The ParentKey is defined in the base.		
			operatives.Add(new IDOperativeByCommonID("AssetManagement.Water", "WVServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// A null, empty or all-blank code adds no filter, so every severity of the type is
			// searched. A code such as " AB " is trimmed only for this test and is passed on
			// untrimmed.
			if (( m_ObsCode != null ) && (m_ObsCode.Trim() != ""))
			{
				operatives.Add(new IDOperativeByCommonID("AssetManagement.Water",
					"WVServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			}
			// The search result is combined into the initial Success and returned.
			myResult +=PerformSearchAddingWhereOps(operatives);
			return myResult;
		}
	}
}
