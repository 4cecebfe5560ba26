using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water backflow preventer asset (moniker Welririx.AssetManagement.Water.WaterBackflowPreventer).</summary>
    public interface IWaterBackflowPreventer : IAsset
    {
    }

    public class WaterBackflowPreventer : Asset, IWaterBackflowPreventer
    {
        public WaterBackflowPreventer() { Moniker = "Welririx.AssetManagement.Water.WaterBackflowPreventer"; }
    }
}
