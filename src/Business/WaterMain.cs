using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water main: a line from the asset UnitIDAsset (of type UnitIDType) to UnitID2Asset (of type UnitID2Type).</summary>
    public interface IWaterMain : IAsset
    {
        IAssetType UnitIDType { get; }
        IAsset UnitIDAsset { get; }
        IAssetType UnitID2Type { get; }
        IAsset UnitID2Asset { get; }
        string UnitDesc { get; set; }
        string AddressQualifier { get; set; }
    }

    public class WaterMain : Asset, IWaterMain
    {
        public WaterMain() { Moniker = "Welririx.AssetManagement.Water.WaterMain"; }

        public IAssetType UnitIDType { get { return Child<IAssetType>("Welririx.AssetManagement.AssetType", "UnitIDType"); } }
        public IAsset UnitIDAsset { get { return Child<IAsset>("Welririx.AssetManagement.Asset", "UnitIDAsset"); } }
        public IAssetType UnitID2Type { get { return Child<IAssetType>("Welririx.AssetManagement.AssetType", "UnitID2Type"); } }
        public IAsset UnitID2Asset { get { return Child<IAsset>("Welririx.AssetManagement.Asset", "UnitID2Asset"); } }
        public string UnitDesc { get { return GetString("UnitDesc"); } set { this["UnitDesc"] = value; } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
    }

    /// <summary>Water mains; setting UnitIDAsset or UnitID2Asset to an asset key makes Load find the mains at that end.</summary>
    public interface IWaterMainCollection : IComponent, IEnumerable
    {
        int UnitIDAsset { set; }
        int UnitID2Asset { set; }
        Result CopyFrom(IEnumerable other);
    }

    public class WaterMainCollection : ComponentCollection, IWaterMainCollection
    {
        public int UnitIDAsset { set { this["UnitIDAsset"] = value; } }
        public int UnitID2Asset { set { this["UnitID2Asset"] = value; } }
    }
}
