using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water pump asset (moniker Welririx.AssetManagement.Water.WaterPump): where it stands, and its position at its address.</summary>
    public interface IWaterPump : IAsset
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
        Result Load(DBOperativeCollection selects, DBOperativeCollection criteria);
        /// <summary>A pump at <paramref name="address"/> needs a position where its asset type's location there has positions.</summary>
        Result IsPositionRequired(IAddress address, out bool required);
    }

    public class WaterPump : Asset, IWaterPump
    {
        public WaterPump() { Moniker = "Welririx.AssetManagement.Water.WaterPump"; }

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

        public Result IsPositionRequired(IAddress address, out bool required)
        {
            AssetLocation location = new AssetLocation();
            location.Address.AddressKey = address.AddressKey;
            location.AssetType.AssetType = AssetType.AssetType;
            Result r = location.Load();
            required = r.IsSuccess && !r.IsNoDataFound && location.Position > 0;
            return r.IsNoDataFound ? Result.Success : r;
        }
    }
}
