using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a component inspection of a treatment plant (named by WaterTreatmentPlantInfoViewerApplet): the treatment plant,
    /// the component inspected, the date and the condition found, kept as a WPLComponentInspection under the treatment plant's asset key.</summary>
    public class WPLCreateComponentInspectionApplet : VisualApplet
    {
        private const string m_INSP = "ComponentInsp";

        protected override Result SetDefaultValues()
        {
            CompList.Add("Welririx.AssetManagement.Water.WPLComponentInspection", m_INSP);
            return Result.Success;
        }

        public override Result InitView() { return SetViewPage(PagePath + "/WaterTreatmentPlant/WPLCreateComponentInspection.aspx"); }

        /// <summary>From the treatment plant's info viewer: the inspection is of that treatment plant.</summary>
        public Result InitView(object assetKey)
        {
            CompList.GetByID(m_INSP)["AssetKey"] = Converter.CastToInt(assetKey);
            return InitView();
        }

        public Result SaveComponentInspectionRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            IComponent insp = CompList.GetByID(m_INSP);
            IWaterTreatmentPlant asset = (IWaterTreatmentPlant)NewComponent("Welririx.AssetManagement.Water.WaterTreatmentPlant", CurrentUser);
            asset.AssetKey = Converter.CastToInt(insp["AssetKey"]);
            Result r = asset.LoadByKey();
            if (asset.AssetKey == 0 || r.IsNoDataFound)
            {
                SetValidationMessage("ACAsset", "There is no such Water Treatment Plant.");
                return Result.Success;
            }
            insp["AssetID"] = asset.ID;
            r += insp.Add();
            if (r.IsSuccess) OpenMessageBox("The component inspection of " + asset.ID + " was added.");
            return r;
        }
    }
}
