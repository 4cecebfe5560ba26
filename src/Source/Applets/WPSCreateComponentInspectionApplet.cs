using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a component inspection of a pump station (named by WaterPumpStationInfoViewerApplet): the pump station,
    /// the component inspected, the date and the condition found, kept as a WPSComponentInspection under the pump station's asset key.</summary>
    public class WPSCreateComponentInspectionApplet : VisualApplet
    {
        private const string m_INSP = "ComponentInsp";

        protected override Result SetDefaultValues()
        {
            CompList.Add("Welririx.AssetManagement.Water.WPSComponentInspection", m_INSP);
            return Result.Success;
        }

        public override Result InitView() { return SetViewPage(PagePath + "/WaterPumpStation/WPSCreateComponentInspection.aspx"); }

        /// <summary>From the pump station's info viewer: the inspection is of that pump station.</summary>
        public Result InitView(object assetKey)
        {
            CompList.GetByID(m_INSP)["AssetKey"] = Converter.CastToInt(assetKey);
            return InitView();
        }

        public Result SaveComponentInspectionRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            IComponent insp = CompList.GetByID(m_INSP);
            IWaterPumpStation asset = (IWaterPumpStation)NewComponent("Welririx.AssetManagement.Water.WaterPumpStation", CurrentUser);
            asset.AssetKey = Converter.CastToInt(insp["AssetKey"]);
            Result r = asset.LoadByKey();
            if (asset.AssetKey == 0 || r.IsNoDataFound)
            {
                SetValidationMessage("ACAsset", "There is no such Water Pump Station.");
                return Result.Success;
            }
            insp["AssetID"] = asset.ID;
            r += insp.Add();
            if (r.IsSuccess) OpenMessageBox("The component inspection of " + asset.ID + " was added.");
            return r;
        }
    }
}
