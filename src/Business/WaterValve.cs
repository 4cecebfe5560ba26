using System;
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
        string UnitDesc { get; }
        IAddress Address { get; }
        CodeRef ServiceStatus { get; }
        double TotalUsage { get; set; }
        /// <summary>The valve as an asset.</summary>
        IAsset Asset { get; }
        bool ProcessCollectionsRecursively { get; set; }
        /// <summary>Stores the valve where its address and position say, on its installed date.</summary>
        Result InstallAsset();
        Result RemoveAsset(DateTime removalDate);
        /// <summary>Removes this installed valve and installs <paramref name="installable"/> in its place.</summary>
        Result ExchangeAsset(IWaterValve installable);
        Result Load(DBOperativeCollection selects, DBOperativeCollection criteria);
        Result IsPositionRequired(IAddress address, ref bool required);
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
    }

    public class WaterValve : Asset, IWaterValve
    {
        public WaterValve() { Moniker = "Welririx.AssetManagement.Water.WaterValve"; }

        public IAssetType AssetType { get { return Child<IAssetType>("Welririx.AssetManagement.AssetType", "AssetType"); } }
        /// <summary>The service line the valve is on, where it is one of a line's valves.</summary>
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
        public string UnitDesc { get { return GetString("UnitDesc"); } }
        public CodeRef ServiceStatus { get { return new CodeRef(this, "ServiceStatus"); } }
        public double TotalUsage { get { return GetDouble("TotalUsage"); } set { this["TotalUsage"] = value; } }
        public IAsset Asset { get { return this; } }

        public Result InstallAsset() { return AssetInstallation.Install(this); }
        public Result RemoveAsset(DateTime removalDate) { return AssetInstallation.Remove(this, removalDate); }
        public Result ExchangeAsset(IWaterValve installable) { return AssetInstallation.Exchange(this, (WaterValve)installable); }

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
