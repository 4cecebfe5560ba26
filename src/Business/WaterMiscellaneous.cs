/*
 * Declares a miscellaneous water asset type that adds nothing to Asset except the Moniker its
 * constructor sets.
 */
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A miscellaneous water asset (moniker Welririx.AssetManagement.Water.WaterMiscellaneous).</summary>
    public interface IWaterMiscellaneous : IAsset
    {
    }

    public class WaterMiscellaneous : Asset, IWaterMiscellaneous
    {
        public WaterMiscellaneous() { Moniker = "Welririx.AssetManagement.Water.WaterMiscellaneous"; }
    }
}
