using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water treatment plant asset (moniker Welririx.AssetManagement.Water.WaterTreatmentPlant).</summary>
    public interface IWaterTreatmentPlant : IAsset { }

    public class WaterTreatmentPlant : Welririx.AssetManagement.Asset, IWaterTreatmentPlant
    {
        public WaterTreatmentPlant() { Moniker = "Welririx.AssetManagement.Water.WaterTreatmentPlant"; }
    }

    /// <summary>A component type linked to a treatment plant: one row per plant (AssetKey) and component type code.</summary>
    public interface IWPLLinkComponent : IComponent
    {
        IAsset Asset { get; set; }
        CodeRef ComponentType { get; }
        Result DeleteLinkComponent();
    }

    public class WPLLinkComponent : LinkComponent, IWPLLinkComponent
    {
        public WPLLinkComponent() : base("Welririx.AssetManagement.Water.WPLLinkComponent", "AssetKey") { }
    }
}
