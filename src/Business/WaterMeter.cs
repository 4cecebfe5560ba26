using System;
using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water meter: its type, its low (or only) and high registers, its service line.</summary>
    public interface IWaterMeter : IAsset
    {
        IWaterMeterType UnitType { get; }
        IWaterMeterRegister LowRegister { get; }
        IWaterMeterRegister HighRegister { get; }
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
        string UnitDesc { get; set; }
        Result LoadByID();
        CodeRef ServiceStatus { get; }
        /// <summary>When the meter was stored last.</summary>
        DateTime LastModifiedDateTime { get; }
        /// <summary>Installs the meter at the address and position set on it, with <paramref name="reading"/> as its first reading.</summary>
        Result InstallAsset(IMeterReading reading);
        /// <summary>Takes the meter from where it stands on <paramref name="removalDate"/>, with <paramref name="reading"/> as its last reading.</summary>
        Result RemoveAsset(IMeterReading reading, DateTime removalDate);
        /// <summary>True while the meter is out for a field activity.</summary>
        bool IsOutForActivity { get; }
    }

    public class WaterMeter : Asset, IWaterMeter
    {
        public WaterMeter() { Moniker = "Welririx.AssetManagement.Water.WaterMeter"; }

        public IWaterMeterType UnitType { get { return Ref<IWaterMeterType>("Welririx.AssetManagement.Water.WaterMeterType", "UnitType", "Code"); } }
        public IWaterMeterRegister LowRegister { get { return Ref<IWaterMeterRegister>("Welririx.AssetManagement.Water.WaterMeterRegister", "LowRegister"); } }
        public IWaterMeterRegister HighRegister { get { return Ref<IWaterMeterRegister>("Welririx.AssetManagement.Water.WaterMeterRegister", "HighRegister"); } }
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
        public string UnitDesc { get { return GetString("UnitDesc") ?? ""; } set { this["UnitDesc"] = value; } }
        public CodeRef ServiceStatus { get { return new CodeRef(this, "ServiceStatus"); } }
        public DateTime LastModifiedDateTime { get { return GetDate("LastModifiedDateTime"); } }

        public override Result Update()
        {
            this["LastModifiedDateTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            return base.Update();
        }

        public Result InstallAsset(IMeterReading reading)
        {
            Result r = AssetInstallation.Install(this);
            return r.IsSuccess ? r + MeterReading.Store(reading, this, InstalledDate, "IsInitial") : r;
        }

        public Result RemoveAsset(IMeterReading reading, DateTime removalDate)
        {
            Result r = MeterReading.Store(reading, this, removalDate, "IsFinal");
            return r.IsSuccess ? r + AssetInstallation.Remove(this, removalDate) : r;
        }

        public bool IsOutForActivity { get { return GetBool("IsOutForActivity"); } }
    }

    /// <summary>Water meters; setting ServiceLine, HighRegister or LowRegister makes Load find the meters with that one.</summary>
    public interface IWaterMeterCollection : IComponent, IEnumerable
    {
        int ServiceLine { set; }
        int HighRegister { set; }
        int LowRegister { set; }
        int MeterComponent { set; }
        int Count { get; }
        Result Clear();
    }

    public class WaterMeterCollection : ComponentCollection, IWaterMeterCollection
    {
        public int ServiceLine { set { this["ServiceLine"] = value; } }
        public int HighRegister { set { this["HighRegister"] = value; } }
        public int LowRegister { set { this["LowRegister"] = value; } }

        /// <summary>The meter that the component <paramref name="value"/> is a component of.</summary>
        public int MeterComponent
        {
            set
            {
                WaterMeterComponent component = new WaterMeterComponent { AssetKey = value };
                component.LoadByKey();
                this["AssetKey"] = component.GetInt("MasterComponent");
            }
        }
    }

    /// <summary>A register of a water meter (asset type 118).</summary>
    public interface IWaterMeterRegister : IAsset
    {
        Result LoadByID();
    }

    public class WaterMeterRegister : Asset, IWaterMeterRegister
    {
        public WaterMeterRegister() { Moniker = "Welririx.AssetManagement.Water.WaterMeterRegister"; }
    }

    /// <summary>A component of a water meter (asset type 119), on the meter MasterComponent.</summary>
    public interface IWaterMeterComponent : IAsset
    {
        string UnitDesc { get; set; }
    }

    public class WaterMeterComponent : Asset, IWaterMeterComponent
    {
        public WaterMeterComponent() { Moniker = "Welririx.AssetManagement.Water.WaterMeterComponent"; }

        public string UnitDesc { get { return GetString("UnitDesc") ?? ""; } set { this["UnitDesc"] = value; } }
        /// <summary>The meter this is a component of.</summary>
        public IAsset MasterComponent { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "MasterComponent"); } }
    }

    /// <summary>Meter components; setting MasterComponent makes Load find the components of that meter.</summary>
    public interface IWaterMeterComponentCollection : IComponent, IEnumerable
    {
        int MasterComponent { set; }
        int Count { get; }
    }

    public class WaterMeterComponentCollection : ComponentCollection, IWaterMeterComponentCollection
    {
        public int MasterComponent { set { this["MasterComponent"] = value; } }
    }
}
