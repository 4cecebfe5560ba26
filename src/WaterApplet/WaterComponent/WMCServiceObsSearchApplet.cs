/*
 * Searches water meter component inspection type observations, limiting the base search to those
 * that belong to the parent inspection type.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceObsSearchApplet.
	/// </summary>
	public class WMCServiceObsSearchApplet : AssetObsSearchApplet
	{
		protected override string m_MONIKER							{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation";}}
		protected override string m_BIND							{get{return "WMCServiceInspectionTypeObservation";}}

		#region PerformSearch
		public override Result PerformSearch()
		{			
			Result result = Result.Success;
			DBOperativeCollection ops = new DBOperativeCollection();
			// Matches the observation's inspection type key against m_ParentKey; the base search
			// receives this list as an extra where clause.
			ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMCServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			result +=  base.PerformSearchAddingWhereOps(ops);			
			return result;
		}
		#endregion PerformSearch		
	}
}
