using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates an inspection of the asset whose info viewer starts it (a main's condition inspection, a treatment plant's
    /// or pump station's component inspection): the asset, the date and what was found, kept as a m_MON_INSP under the asset's key.</summary>
    public abstract class CreateAssetInspectionApplet : VisualApplet
    {
        private const string m_INSP = "Inspection";

        protected abstract string m_MON_INSP { get; }
        protected abstract string m_MON_ASSET { get; }
        protected abstract string m_PAGE_CREATE { get; }
        /// <summary>The asset type's name and the kind of inspection, for the view's messages.</summary>
        protected abstract string m_ASSETNAME { get; }
        protected abstract string m_KIND { get; }

        protected override Result SetDefaultValues()
        {
            CompList.Add(m_MON_INSP, m_INSP);
            return Result.Success;
        }

        public override Result InitView() { return SetViewPage(m_PAGE_CREATE); }

        /// <summary>From the asset's info viewer: the inspection is of that asset.</summary>
        public Result InitView(object assetKey)
        {
            CompList.GetByID(m_INSP)["AssetKey"] = Converter.CastToInt(assetKey);
            return InitView();
        }

        public Result SaveInspectionRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            IComponent insp = CompList.GetByID(m_INSP);
            IAsset asset = (IAsset)NewComponent(m_MON_ASSET, CurrentUser);
            asset.AssetKey = Converter.CastToInt(insp["AssetKey"]);
            Result r = asset.LoadByKey();
            if (asset.AssetKey == 0 || r.IsNoDataFound)
            {
                SetValidationMessage("ACAsset", "There is no such " + m_ASSETNAME + ".");
                return Result.Success;
            }
            insp["AssetID"] = asset.ID;
            ((Component)insp).Key = 0;
            r += insp.Add();
            if (r.IsSuccess) OpenMessageBox("The " + m_KIND + " inspection of " + asset.ID + " was added.");
            return r;
        }
    }
}
