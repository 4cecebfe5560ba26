using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water valve asset (moniker Welririx.AssetManagement.Water.WaterValve), at a position of its address's asset location.</summary>
    public interface IWaterValve : IAsset
    {
        string UnitDesc { get; }
        CodeRef ServiceStatus { get; }
        double TotalUsage { get; set; }
        /// <summary>Stores the valve where its address and position say, on its installed date.</summary>
        Result InstallAsset();
        Result RemoveAsset(DateTime removalDate);
        /// <summary>Removes this installed valve and installs <paramref name="installable"/> in its place.</summary>
        Result ExchangeAsset(IWaterValve installable);
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
    }

    public class WaterValve : Asset, IWaterValve
    {
        public WaterValve() { Moniker = "Welririx.AssetManagement.Water.WaterValve"; }

        /// <summary>The service line the valve is on, where it is one of a line's valves.</summary>
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
        public string UnitDesc { get { return GetString("Description"); } }
        public CodeRef ServiceStatus { get { return new CodeRef(this, "ServiceStatus"); } }
        public double TotalUsage { get { return GetDouble("TotalUsage"); } set { this["TotalUsage"] = value; } }

        public Result InstallAsset() { return AssetInstallation.Install(this); }
        public Result RemoveAsset(DateTime removalDate) { return AssetInstallation.Remove(this, removalDate); }
        public Result ExchangeAsset(IWaterValve installable) { return AssetInstallation.Exchange(this, (WaterValve)installable); }
    }
}
