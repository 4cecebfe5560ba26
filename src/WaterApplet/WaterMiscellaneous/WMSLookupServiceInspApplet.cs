/*
 * Points the shared lookup applet at the water miscellaneous lookup control and asset type. It
 * also supplies the delete step, which loads a WMS service inspection by its number and deletes it
 * only when a row is found.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.UI.Web;
using Welririx.Core.UI.Web.Controls;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Security;
using Welririx.Core.Localisation;
using Welririx.AssetManagement.Operations;

namespace Welririx.AssetManagement.Water
{
    public class WMSLookupServiceInspApplet : LookupServiceInspApplet
    {
        #region Protected Properties

        protected override string PageUrl { get { return PagePath + "/WaterMiscellaneous/WMSLookupServiceInsp.ascx"; } }
        protected override int m_AssetType { get { return (int)AssetType.WaterMiscellaneous; } }

        #endregion


        protected override Result DeleteInspection(int InspKey)
        {
            // Replaced by the LoadByKey result before it is ever returned.
            Result result = Result.Success;

            IWMSServiceInspection WMSServiceInsp = (IWMSServiceInspection)NewComponent("Welririx.AssetManagement.Water.WMSServiceInspection", CurrentUser);
            WMSServiceInsp.InspectionNumber = InspKey;

            result = WMSServiceInsp.LoadByKey();
            // A load can succeed yet find no row. In that case, or when the load fails, nothing is
            // deleted and the load result is returned as it is.
            if (result.IsSuccess && !result.IsNoDataFound)
            {
                result = WMSServiceInsp.Delete();
            }

            return result;
        }

    }
}
