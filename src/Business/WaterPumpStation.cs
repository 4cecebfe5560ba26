using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water pump station asset (moniker Welririx.AssetManagement.Water.WaterPumpStation).</summary>
    public interface IWaterPumpStation : IAsset
    {
        /// <summary>The station as a plain asset, as its links name it.</summary>
        IAsset Asset { get; }
    }

    public class WaterPumpStation : Welririx.AssetManagement.Asset, IWaterPumpStation
    {
        public WaterPumpStation() { Moniker = "Welririx.AssetManagement.Water.WaterPumpStation"; }

        public IAsset Asset { get { return Child<IAsset>("Welririx.AssetManagement.Asset", "AssetKey"); } }
    }

    /// <summary>A component type that a pump station (its Asset) is made of.</summary>
    public interface IWPSLinkComponent : IComponent
    {
        IAsset Asset { get; set; }
        CodeRef ComponentType { get; }
        Result DeleteLinkComponent();
    }

    public class WPSLinkComponent : Component, IWPSLinkComponent
    {
        public WPSLinkComponent() { Moniker = "Welririx.AssetManagement.Water.WPSLinkComponent"; }

        public IAsset Asset
        {
            get { return Child<IAsset>("Welririx.AssetManagement.Asset", "Asset"); }
            set { this["Asset"] = value == null ? 0 : value.AssetKey; }
        }

        public CodeRef ComponentType { get { return new CodeRef(this, "ComponentType"); } }

        /// <summary>Finds the link of this asset and component type.</summary>
        public override Result Load() { return LoadBy("Asset", "ComponentType"); }

        public Result DeleteLinkComponent() { return Delete(); }
    }
}
