using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water treatment plant asset (moniker Welririx.AssetManagement.Water.WaterTreatmentPlant).</summary>
    public interface IWaterTreatmentPlant : IAsset
    {
        /// <summary>The asset the plant's links name.</summary>
        IAsset Asset { get; }
    }

    public class WaterTreatmentPlant : Welririx.AssetManagement.Asset, IWaterTreatmentPlant
    {
        public WaterTreatmentPlant() { Moniker = "Welririx.AssetManagement.Water.WaterTreatmentPlant"; }

        public IAsset Asset { get { return this; } }
    }

    /// <summary>A component type linked to a treatment plant: one row per plant (AssetKey) and component type code.</summary>
    public interface IWPLLinkComponent : IComponent
    {
        IAsset Asset { get; set; }
        CodeRef ComponentType { get; }
        Result DeleteLinkComponent();
    }

    public class WPLLinkComponent : Component, IWPLLinkComponent
    {
        public WPLLinkComponent() { Moniker = "Welririx.AssetManagement.Water.WPLLinkComponent"; }

        public IAsset Asset
        {
            get { return Child<IAsset>("Welririx.AssetManagement.Asset", "AssetKey"); }
            set { this["AssetKey"] = value == null ? 0 : value.AssetKey; }
        }

        public CodeRef ComponentType { get { return new CodeRef(this, "ComponentType"); } }

        /// <summary>Finds the link of this plant and component type.</summary>
        public override Result Load() { return LoadBy("AssetKey", "ComponentType"); }

        public Result DeleteLinkComponent() { return Delete(); }
    }
}
