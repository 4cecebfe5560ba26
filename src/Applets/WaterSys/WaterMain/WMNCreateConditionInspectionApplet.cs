using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a condition inspection of a water main (named by WaterMainInfoViewerApplet): the main,
    /// the date and the condition found, kept as a WMNConditionInspection under the main's asset key.</summary>
    public class WMNCreateConditionInspectionApplet : VisualApplet
    {
        private const string m_INSP = "ConditionInsp";

        protected override Result SetDefaultValues()
        {
            CompList.Add("Welririx.AssetManagement.Water.WMNConditionInspection", m_INSP);
            return Result.Success;
        }

        public override Result InitView() { return SetViewPage(PagePath + "/WaterMain/WMNCreateConditionInspection.aspx"); }

        /// <summary>From the main's info viewer: the inspection is of that main.</summary>
        public Result InitView(object assetKey)
        {
            CompList.GetByID(m_INSP)["AssetKey"] = Converter.CastToInt(assetKey);
            return InitView();
        }

        public Result SaveConditionInspectionRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            IComponent insp = CompList.GetByID(m_INSP);
            IWaterMain main = (IWaterMain)NewComponent("Welririx.AssetManagement.Water.WaterMain", CurrentUser);
            main.AssetKey = Converter.CastToInt(insp["AssetKey"]);
            Result r = main.LoadByKey();
            if (main.AssetKey == 0 || r.IsNoDataFound)
            {
                SetValidationMessage("ACAsset", "There is no such Water Main.");
                return Result.Success;
            }
            insp["AssetID"] = main.ID;
            r += insp.Add();
            if (r.IsSuccess) OpenMessageBox("The condition inspection of " + main.ID + " was added.");
            return r;
        }
    }
}
