using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water storage unit asset (moniker Welririx.AssetManagement.Water.WaterStorageUnit).</summary>
    public interface IWaterStorageUnit : IAsset
    {
    }

    public class WaterStorageUnit : Asset, IWaterStorageUnit
    {
        public WaterStorageUnit() { Moniker = "Welririx.AssetManagement.Water.WaterStorageUnit"; }
    }
}
