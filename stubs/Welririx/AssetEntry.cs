// Stand-in for the Welririx platform's plain asset entry: stores an asset of a type that has no register of its
// own in the Water module (the Water Service Line), by unit id, so that the jobs which pick an existing asset of
// that type (its service inspections) have one. Opened as AppletHost.aspx?Applet=Welririx.AssetManagement.AssetEntryApplet.
using System;
using System.Data;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement
{
    public class AssetEntryApplet : VisualApplet
    {
        protected override Result SetDefaultValues()
        {
            CompList.Add(new Asset(), "Asset");
            return Result.Success;
        }

        public override Result InitView() { return SetViewPage("~/AssetManagementApplet/AssetEntry.aspx"); }

        /// <summary>The asset types that no register of the module creates.</summary>
        protected override Result InitialLoad()
        {
            DropDownBox types = (DropDownBox)FindControl("ddbAssetType");
            foreach (DataRow r in Database.Query("SELECT Description, Moniker FROM ASSETMANAGEMENT.AssetType WHERE InfoViewerApplet IS NULL ORDER BY Description", null).Rows)
                types.Items.Add(new System.Web.UI.WebControls.ListItem(Convert.ToString(r["Description"]), Convert.ToString(r["Moniker"])));
            return Result.Success;
        }

        public Result SaveAssetRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            Asset asset = (Asset)CompList.GetByID("Asset");
            asset.Moniker = Convert.ToString(GetControlValue("ddbAssetType"));
            asset.ID = asset.ID.Trim();
            Result r = asset.AddAsset();
            if (r.IsSuccess) OpenMessageBox("The asset was added.");
            return r;
        }
    }
}
