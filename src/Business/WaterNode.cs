/*
 * Declares the water node asset type, which adds nothing to Asset except setting its Moniker on
 * construction.
 */
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water node asset (moniker Welririx.AssetManagement.Water.WaterNode).</summary>
    public interface IWaterNode : IAsset
    {
    }

    public class WaterNode : Asset, IWaterNode
    {
        public WaterNode() { Moniker = "Welririx.AssetManagement.Water.WaterNode"; }
    }
}
