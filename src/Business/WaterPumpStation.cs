using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water pump station asset (moniker Welririx.AssetManagement.Water.WaterPumpStation).</summary>
    public interface IWaterPumpStation : IAsset { }

    public class WaterPumpStation : Welririx.AssetManagement.Asset, IWaterPumpStation
    {
        public WaterPumpStation() { Moniker = "Welririx.AssetManagement.Water.WaterPumpStation"; }
    }

    /// <summary>A component type that a pump station (its Asset) is made of.</summary>
    public interface IWPSLinkComponent : IComponent
    {
        IAsset Asset { get; set; }
        CodeRef ComponentType { get; }
        Result DeleteLinkComponent();
    }

    public class WPSLinkComponent : LinkComponent, IWPSLinkComponent
    {
        public WPSLinkComponent() : base("Welririx.AssetManagement.Water.WPSLinkComponent", "Asset") { }
    }

    /// <summary>A link of an asset (kept under <see cref="m_AssetColumn"/>) and a component type it is made of: a pump station's, a treatment plant's.</summary>
    public abstract class LinkComponent : Component
    {
        private readonly string m_AssetColumn;

        protected LinkComponent(string moniker, string assetColumn) { Moniker = moniker; m_AssetColumn = assetColumn; }

        public IAsset Asset
        {
            get { return Child<IAsset>("Welririx.AssetManagement.Asset", m_AssetColumn); }
            set { this[m_AssetColumn] = value == null ? 0 : value.AssetKey; }
        }

        public CodeRef ComponentType { get { return new CodeRef(this, "ComponentType"); } }

        /// <summary>Finds the link of this asset and component type.</summary>
        public override Result Load() { return LoadBy(m_AssetColumn, "ComponentType"); }

        public Result DeleteLinkComponent() { return Delete(); }
    }
}
