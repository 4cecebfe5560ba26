/*
 * Searches water inspection type observations, restricted to one inspection type.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRServiceObsSearchApplet.
	/// </summary>
	public class WMRServiceObsSearchApplet : AssetObsSearchApplet
	{
		#region Protected Methods
		protected override string m_MONIKER 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation"; }	}

		protected override string m_BIND 
		{	get { return "WMRServiceInspectionTypeObservation"; }	}
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds a single filter that matches the observation's inspection type against
		/// m_ParentKey and passes it to PerformSearchAddingWhereOps. That call's result is combined
		/// into the starting success value with the Result += operator.
		/// </summary>
		public override Result PerformSearch()
		{
			Result aResult = Result.Success;
			
			DBOperativeCollection WhereOps = new DBOperativeCollection();
			WhereOps.Add(new IDOperativeByCommonID(
				"AssetManagement.Water",
				"WMRServiceInspectionTypeObservation.InspectionType.InspectionType",  
				m_ParentKey));
      
			aResult += PerformSearchAddingWhereOps(WhereOps);
			return aResult;
		}
		#endregion
	}
}
