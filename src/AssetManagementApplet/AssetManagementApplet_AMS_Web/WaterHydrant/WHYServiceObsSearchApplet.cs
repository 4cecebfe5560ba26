/*
 * Searches hydrant observation types, supplying their moniker and bind name. It limits results to
 * the parent inspection type.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceObsSearchApplet : Welririx.AssetManagement.AssetObsSearchApplet
	{
		#region Declarations
        //Define Variables
        protected override string m_MONIKER
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation";
            }
        }

        protected override string m_BIND
        {
            get
            {
                return "WHYServiceInspectionTypeObservation";
            }
        }
		#endregion

		/// <summary>
		/// Builds a single where-condition matching the observation's inspection type to
		/// m_ParentKey, then hands it to the base search. The base result is combined into the
		/// starting success value with +=.
		/// </summary>
		public override Result PerformSearch()
		{
			Result result = Result.Success;
			
			DBOperativeCollection cWhereOps = new DBOperativeCollection();

            cWhereOps.Add(new IDOperativeByCommonID(
                "AssetManagement.Water", 
                "WHYServiceInspectionTypeObservation.InspectionType.InspectionType", 
                m_ParentKey));
				           
			result += base.PerformSearchAddingWhereOps(cWhereOps);

			return result;
		}
	}
}
