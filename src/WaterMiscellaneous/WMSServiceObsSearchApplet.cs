/*
 * Searches WMS inspection type observations, binding the results as
 * WMSServiceInspectionTypeObservation and limiting them to the inspection type held in
 * m_ParentKey.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceObsSearchApplet : AssetObsSearchApplet
    {

        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation"; } }
        protected override string m_BIND { get { return "WMSServiceInspectionTypeObservation"; } }

        /// <summary>
        /// Builds one where-operative that matches each observation's inspection type to
        /// m_ParentKey, then hands it to PerformSearchAddingWhereOps. That result is joined to
        /// Success with Result's + operator.
        /// </summary>
        public override Result PerformSearch()
        {
            Result result = Result.Success;

            DBOperativeCollection dbOpColl = new DBOperativeCollection();

            dbOpColl.Add(new IDOperativeByCommonID("AssetManagement.Water", "WMSServiceInspectionTypeObservation.InspectionType.InspectionType",
                                                               m_ParentKey));

            result = result + PerformSearchAddingWhereOps(dbOpColl);


            return result;
        }


    }
}
