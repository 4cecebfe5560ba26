using System;
using System.Globalization;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water pump asset (moniker Welririx.AssetManagement.Water.WaterPump): where it stands, and its position at its address.</summary>
    public interface IWaterPump : IAsset
    {
        ICode Area { get; }
        ICode SubArea { get; }
        ICode District { get; }
        ICode Location { get; }
        string MapNumber { get; set; }
        IParcel Parcel { get; }
        double XCoordinate { get; set; }
        double YCoordinate { get; set; }
        double ZCoordinate { get; set; }
        int Position { get; }
        /// <summary>A pump at <paramref name="address"/> needs a position where its asset type's location there has positions.</summary>
        Result IsPositionRequired(IAddress address, out bool required);
    }

    public class WaterPump : Asset, IWaterPump
    {
        public WaterPump() { Moniker = "Welririx.AssetManagement.Water.WaterPump"; }

        public ICode Area { get { return Ref<ICode>("Welririx.AssetManagement.CodeItem", "Area"); } }
        public ICode SubArea { get { return Ref<ICode>("Welririx.AssetManagement.CodeItem", "SubArea"); } }
        public ICode District { get { return Ref<ICode>("Welririx.AssetManagement.CodeItem", "District"); } }
        public ICode Location { get { return Ref<ICode>("Welririx.AssetManagement.CodeItem", "Location"); } }
        public string MapNumber { get { return GetString("MapNumber") ?? ""; } set { this["MapNumber"] = value; } }
        public IParcel Parcel { get { return Ref<IParcel>("Welririx.Property.Parcel", "Parcel"); } }
        public double XCoordinate { get { return GetDouble("XCoordinate"); } set { this["XCoordinate"] = value.ToString(CultureInfo.InvariantCulture); } }
        public double YCoordinate { get { return GetDouble("YCoordinate"); } set { this["YCoordinate"] = value.ToString(CultureInfo.InvariantCulture); } }
        public double ZCoordinate { get { return GetDouble("ZCoordinate"); } set { this["ZCoordinate"] = value.ToString(CultureInfo.InvariantCulture); } }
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
