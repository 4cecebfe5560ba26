using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water valve asset (moniker Welririx.AssetManagement.Water.WaterValve), at a position of its address's asset location.</summary>
    public interface IWaterValve : IAsset
    {
        IAssetType AssetType { get; }
        CodeRef Area { get; }
        CodeRef SubArea { get; }
        CodeRef District { get; }
        CodeRef Location { get; }
        string MapNumber { get; set; }
        IParcel Parcel { get; }
        double XCoordinate { get; set; }
        double YCoordinate { get; set; }
        double ZCoordinate { get; set; }
        int Position { get; }
        string UnitDesc { get; }
        string ExpireDate { get; }
        IAddress Address { get; }
        bool ProcessCollectionsRecursively { get; set; }
        Result Load(DBOperativeCollection selects, DBOperativeCollection criteria);
        Result IsPositionRequired(IAddress address, ref bool required);
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
    }

    public class WaterValve : Asset, IWaterValve
    {
        public WaterValve() { Moniker = "Welririx.AssetManagement.Water.WaterValve"; }

        public IAssetType AssetType { get { return Child<IAssetType>("Welririx.AssetManagement.AssetType", "AssetType"); } }
        public CodeRef Area { get { return new CodeRef(this, "Area"); } }
        public CodeRef SubArea { get { return new CodeRef(this, "SubArea"); } }
        public CodeRef District { get { return new CodeRef(this, "District"); } }
        public CodeRef Location { get { return new CodeRef(this, "Location"); } }
        public string MapNumber { get { return GetString("MapNumber") ?? ""; } set { this["MapNumber"] = value; } }
        public IParcel Parcel { get { return new Parcel(this); } }
        public double XCoordinate { get { return GetDouble("XCoordinate"); } set { this["XCoordinate"] = value; } }
        public double YCoordinate { get { return GetDouble("YCoordinate"); } set { this["YCoordinate"] = value; } }
        public double ZCoordinate { get { return GetDouble("ZCoordinate"); } set { this["ZCoordinate"] = value; } }
        public int Position { get { return GetInt("Position"); } }
        /// <summary>The service line the valve is on, where it is one of a line's valves.</summary>
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
        public string UnitDesc { get { return GetString("UnitDesc"); } }
        public string ExpireDate { get { return GetString("ExpireDate"); } }

        /// <summary>A valve at that address takes a position where the address has an asset location of valves with positions.</summary>
        public Result IsPositionRequired(IAddress address, ref bool required)
        {
            IAssetLocation location = LocationAt(address.AddressKey);
            required = location != null && location.Position > 0;
            return Result.Success;
        }

        /// <summary>The asset location of valves at that address, if there is one.</summary>
        private IAssetLocation LocationAt(int addressKey)
        {
            IAssetLocation location = (IAssetLocation)ComponentFactory.Create("Welririx.AssetManagement.AssetLocation");
            location.Address.AddressKey = addressKey;
            location.AssetType.AssetType = AssetType.AssetType;
            return location.Load().IsNoDataFound ? null : location;
        }
    }
}
