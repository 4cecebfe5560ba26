/*
 * Searches water inspection-type observations, limited to one parent inspection type.
 */
namespace Welririx.AssetManagement.Water    
{
	using Welririx.Core;
	using Welririx.Core.Data;

	public class WPServiceObsSearchApplet : AssetObsSearchApplet
	{
		#region OVERRIDES

		protected override string m_MONIKER
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation"; }
		}

		protected override string m_BIND
		{
            get { return "WPServiceInspectionTypeObservation"; }
		}
		
		/// <summary>
		/// Builds one condition matching the observation's InspectionType.InspectionType to
		/// m_ParentKey. It passes that condition to PerformSearchAddingWhereOps and adds the search
		/// result to Success with +=.
		/// </summary>
		public override Result PerformSearch()
		{
			Result LResult = Result.Success;
			DBOperativeCollection LConditions = new DBOperativeCollection();
            LConditions.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			LResult += PerformSearchAddingWhereOps((DBOperativeCollection)LConditions);
			return LResult;
		}
		#endregion
	}
}
