/*
 * Adapts the shared inspection lookup applet to water service lines. It points at the
 * WSLLookupServiceInsp control, gives asset type 45, and deletes an inspection by first loading it
 * by key.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLLookupServiceInspApplet : Welririx.AssetManagement.LookupServiceInspApplet
    {
        protected override string PageUrl
        {
            get { return PagePath + "/WaterServiceLine/WSLLookupServiceInsp.ascx"; }
        }

        protected override int m_AssetType
        {
            get { return 45; }
        }

        /// <summary>
        /// Creates an inspection component from its moniker, loads it by the given key, and deletes
        /// only when the load succeeded and found data. For a key with no record, the no-data
        /// result from LoadByKey is returned and nothing is deleted.
        /// </summary>
        protected override Result DeleteInspection(int InspKey)
        {
            Result res = Result.Success;

            IWSLServiceInspection insp = (IWSLServiceInspection)NewComponent("Welririx.AssetManagement.Water.WSLServiceInspection", CurrentUser);
            insp.InspectionNumber = InspKey;

            res = insp.LoadByKey();

            if (res.IsSuccess && !res.IsNoDataFound)
            {
                res = insp.Delete();
            }

            return res;
        }
    }
}
