using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water pump asset (moniker Welririx.AssetManagement.Water.WaterPump): where it stands, and its position at its address.</summary>
    public interface IWaterPump : IAsset
    {
        /// <summary>The date of the pump's usage reading (TotalUsage).</summary>
        DateTime UsageDate { get; set; }
        CodeRef ServiceStatus { get; }
        double TotalUsage { get; set; }
        /// <summary>Stores the pump where its address and position say, on its installed date.</summary>
        Result InstallAsset();
        Result RemoveAsset(DateTime removalDate);
        /// <summary>Removes this installed pump and installs <paramref name="installable"/> in its place.</summary>
        Result ExchangeAsset(IWaterPump installable);
    }

    public class WaterPump : Asset, IWaterPump
    {
        public WaterPump() { Moniker = "Welririx.AssetManagement.Water.WaterPump"; }

        public DateTime UsageDate { get { return GetDate("UsageDate"); } set { this["UsageDate"] = value == DateTime.MinValue ? null : (object)value; } }
        public CodeRef ServiceStatus { get { return new CodeRef(this, "ServiceStatus"); } }
        public double TotalUsage { get { return GetDouble("TotalUsage"); } set { this["TotalUsage"] = value; } }

        public Result InstallAsset() { return AssetInstallation.Install(this); }
        public Result RemoveAsset(DateTime removalDate) { return AssetInstallation.Remove(this, removalDate); }
        public Result ExchangeAsset(IWaterPump installable) { return AssetInstallation.Exchange(this, (WaterPump)installable); }
    }
}
