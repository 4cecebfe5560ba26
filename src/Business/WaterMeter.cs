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
        CodeRef ServiceStatus { get; }
        /// <summary>When the meter was stored last.</summary>
        DateTime LastModifiedDateTime { get; }
        /// <summary>Installs the meter at the address and position set on it, with <paramref name="reading"/> as its first reading
        /// and the component set on the reading's meter (the install view's, as the applet installs a meter it loads afresh).</summary>
        Result InstallAsset(IMeterReading reading);
        /// <summary>Takes the meter from where it stands on <paramref name="removalDate"/>, with <paramref name="reading"/> as its last reading.</summary>
        Result RemoveAsset(IMeterReading reading, DateTime removalDate);
        /// <summary>True while the meter is out for a field activity.</summary>
        bool IsOutForActivity { get; }
        /// <summary>The meter's component (asset type 119).</summary>
        IWaterMeterComponent MeterComponent { get; }
        /// <summary>Whether a meter installed in this one's place takes its area, district, location and map number.</summary>
        bool LocationBasedInformationForNewMeter { get; set; }
        /// <summary>Removes this installed meter, with <paramref name="removedReading"/> as its last reading, and installs
        /// <paramref name="installable"/> at its address and position on its installed date, with <paramref name="installedReading"/>.</summary>
        Result ExchangeAsset(IMeterReading removedReading, IMeterReading installedReading, IWaterMeter installable);
        /// <summary>Puts the registers <paramref name="highRegister"/> and <paramref name="lowRegister"/> (1: kept) on this meter, with the readings of the registers taken off and put on.</summary>
        Result ExchangeRegister(IMeterReading removedReading, IMeterReading installedReading, int highRegister, int lowRegister, bool copyLocation);
        /// <summary>Puts the component <paramref name="componentKey"/> on this meter.</summary>
        Result ExchangeComponent(int componentKey, bool copyLocation);
        /// <summary>Puts on this meter the child components of the rows' installed ids in place of their removed ones.</summary>
        Result ExchangeChildComponents(System.Data.DataTable components, bool copyLocation);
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
            int component = reading.WaterMeter.MeterComponent.AssetKey;
            if (component > 1) this["MeterComponent"] = component;
            Result r = AssetInstallation.Install(this);
            return r.IsSuccess ? r + MeterReading.Store(reading, this, InstalledDate, "IsInitial") : r;
        }

        public Result RemoveAsset(IMeterReading reading, DateTime removalDate)
        {
            Result r = MeterReading.Store(reading, this, removalDate, "IsFinal");
            return r.IsSuccess ? r + AssetInstallation.Remove(this, removalDate) : r;
        }

        public bool IsOutForActivity { get { return GetBool("IsOutForActivity"); } }
        public IWaterMeterComponent MeterComponent { get { return Ref<IWaterMeterComponent>("Welririx.AssetManagement.Water.WaterMeterComponent", "MeterComponent"); } }
        public bool LocationBasedInformationForNewMeter { get { return GetBool("LocationBasedInformationForNewMeter"); } set { this["LocationBasedInformationForNewMeter"] = value; } }

        public Result ExchangeAsset(IMeterReading removedReading, IMeterReading installedReading, IWaterMeter installable)
        {
            WaterMeter installed = (WaterMeter)installable;
            if (installed.LocationBasedInformationForNewMeter)
                foreach (string name in new[] { "Area", "SubArea", "District", "Location", "MapNumber" }) installed[name] = this[name];
            DateTime taken = installed.InstalledDate;
            removedReading.ReadBy = installedReading.ReadBy;
            removedReading.Source.Code = installedReading.Source.Code;
            Result r = MeterReading.Store(removedReading, this, taken, "IsFinal");
            if (r.IsSuccess) r += AssetInstallation.Exchange(this, installed);
            return r.IsSuccess ? r + MeterReading.Store(installedReading, installed, taken, "IsInitial") : r;
        }

        public Result ExchangeRegister(IMeterReading removedReading, IMeterReading installedReading, int highRegister, int lowRegister, bool copyLocation)
        {
            DateTime taken = installedReading.ReadingDateTime;
            Result r = MeterReading.Store(removedReading, this, taken, "IsFinal");
            if (highRegister > 1) this["HighRegister"] = highRegister;
            if (lowRegister > 1) this["LowRegister"] = lowRegister;
            if (r.IsSuccess) r += Update();
            return r.IsSuccess ? r + MeterReading.Store(installedReading, this, taken, "IsInitial") : r;
        }

        public Result ExchangeComponent(int componentKey, bool copyLocation)
        {
            this["MeterComponent"] = componentKey;
            return Update();
        }

        public Result ExchangeChildComponents(System.Data.DataTable components, bool copyLocation)
        {
            Result r = Result.Success;
            foreach (System.Data.DataRow row in components.Rows)
            {
                string installedId = components.Columns.Contains("gcINSTALLEDID") ? Converter.CastToString(row["gcINSTALLEDID"]) : "";
                if (installedId.Length == 0) continue;
                WaterMeterComponent put = new WaterMeterComponent { ID = installedId };
                if (put.LoadByID().IsNoDataFound) continue;
                put["MasterComponent"] = AssetKey;
                r += put.Update();
                if (components.Columns.Contains("gcAssetKey") && Converter.CastToInt(row["gcAssetKey"]) > 1)
                {
                    WaterMeterComponent off = new WaterMeterComponent { AssetKey = Converter.CastToInt(row["gcAssetKey"]) };
                    if (!off.LoadByKey().IsNoDataFound) { off["MasterComponent"] = null; r += off.Update(); }
                }
            }
            return r;
        }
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
    public interface IWaterMeterRegister : IAsset { }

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
