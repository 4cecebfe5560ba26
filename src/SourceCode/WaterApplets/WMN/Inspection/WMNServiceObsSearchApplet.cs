/*
 * Searches water-main observation definitions, limited to those belonging to the parent inspection
 * type.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	public class WMNServiceObsSearchApplet : AssetObsSearchApplet
	{
		#region Extra MetaData Code
        protected override string m_MONIKER 
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation";}
        }
        protected override string m_BIND
        {
            get {return "WMNServiceInspectionTypeObservation";}
        }

        public override Result PerformSearch()
        {
            Result Res = Result.Success;
            DBOperativeCollection Ops = new DBOperativeCollection();
            // Matches m_ParentKey against the InspectionType key reached through each
            // observation's InspectionType relation. The filter goes to
            // PerformSearchAddingWhereOps, whose Result is merged into Res with +=.
            Ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMNServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
            Res += PerformSearchAddingWhereOps(Ops);
            return Res;
        }
		#endregion
	}
}
