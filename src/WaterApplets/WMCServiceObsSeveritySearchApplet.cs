/*
 * Severity search for WMC service inspection observations: PerformSearch always filters by the
 * parent inspection type key and, when an observation code is given, also by that code, then hands
 * the filters to the base search.
 */
using System;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMCServiceObsSeveritySearchApplet.
	/// </summary>
	public class WMCServiceObsSeveritySearchApplet : Welririx.AssetManagement.AssetObsSeveritySearchApplet
	{
		protected override string m_MONIKER
		{
			get { return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverity"; }
		}
		protected override string m_BIND
		{
			get { return "WMCServiceInspectionTypeObSeverity"; }
		}
		public WMCServiceObsSeveritySearchApplet()
		{
		}
		public override Welririx.Core.Result PerformSearch()
		{
			Core.Result resultRoot = Core.Result.Success;
			
			Core.Data.DBOperativeCollection OpsCollection = new Core.Data.DBOperativeCollection();
			OpsCollection.Add(new Core.Data.IDOperativeByCommonID("AssetManagement.Water", "WMCServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
		
			// A null, empty or all-space code adds no filter, so every severity for the inspection
			// type matches; for example " " trims to "" and is skipped.
			if(m_ObsCode != null && m_ObsCode.Trim() != "")
			{
				OpsCollection.Add(new Core.Data.IDOperativeByCommonID("AssetManagement.Water", "WMCServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			}
			
			resultRoot += base.PerformSearchAddingWhereOps(OpsCollection);
			
			return resultRoot;
		}
	}
}
