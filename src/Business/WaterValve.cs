using Welririx.AssetManagement;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water valve asset (moniker Welririx.AssetManagement.Water.WaterValve).</summary>
    public interface IWaterValve : IAsset
    {
        string UnitDesc { get; }
        string ExpireDate { get; }
        IAddress Address { get; }
    }

    public class WaterValve : Asset, IWaterValve
    {
        public WaterValve() { Moniker = "Welririx.AssetManagement.Water.WaterValve"; }
        public string UnitDesc { get { return GetString("UnitDesc"); } }
        public string ExpireDate { get { return GetString("ExpireDate"); } }
    }
}
