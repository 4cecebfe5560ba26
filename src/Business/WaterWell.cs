/*
 * Defines the water well asset, an Asset that differs from its base only by the moniker it sets.
 */
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water well asset (moniker Welririx.AssetManagement.Water.WaterWell).</summary>
    public interface IWaterWell : IAsset
    {
    }

    /// <summary>
    /// All other behaviour comes unchanged from Asset.
    /// </summary>
    public class WaterWell : Asset, IWaterWell
    {
        public WaterWell() { Moniker = "Welririx.AssetManagement.Water.WaterWell"; }
    }
}
