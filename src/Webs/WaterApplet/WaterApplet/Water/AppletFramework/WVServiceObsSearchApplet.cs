/*
 * Searches water inspection-type observations that belong to one parent inspection type.
 * PerformSearch builds a single condition matching the observation's inspection type to
 * m_ParentKey and passes it to PerformSearchAddingWhereOps.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceObsSearchApplet : Welririx.AssetManagement.AssetObsSearchApplet
	{
		protected override string m_MONIKER
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation";}
		}
		protected override string m_BIND
		{
			get{return "WVServiceInspectionTypeObservation";}
		}

		public override Result PerformSearch()
		{
			Result myResult = Result.Success;
			DBOperativeCollection operatives = new DBOperativeCollection();
			//The ParentKey is defined in the base.		
			operatives.Add(new IDOperativeByCommonID(
				"AssetManagement.Water", "WVServiceInspectionTypeObservation.InspectionType.InspectionType",
				m_ParentKey));
			// The search result is combined into the initial Success, and that combination is what
			// the method returns.
			myResult +=PerformSearchAddingWhereOps(operatives);
			return myResult;
		}
	} // class
}  // namespace
