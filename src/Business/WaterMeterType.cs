using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A meter type (WaterMeterTypeApplet keeps them, by code): how its meters' registers are read, with their dials, decimals and multipliers.</summary>
    public interface IWaterMeterType : IComponent
    {
        string Code { get; set; }
        MeterRegisterConfig Configuration { get; set; }
        int HighRegisterNumberOfDials { get; set; }
        int HighRegNumberOfDecimals { get; set; }
        int HighRegisterMultiplier { get; set; }
        bool IsLoaded { get; }
        Result CreateMeterType();
        Result ModifyMeterType();
    }

    public class WaterMeterType : CodedComponent, IWaterMeterType
    {
        /// <summary>The code of a meter type that exists already.</summary>
        public const long PrimaryKeyViolation = 6011;

        public WaterMeterType() { Moniker = "Welririx.AssetManagement.Water.WaterMeterType"; }

        /// <summary>Kept as the number of its configuration.</summary>
        public MeterRegisterConfig Configuration
        {
            get { return (MeterRegisterConfig)GetInt("Configuration"); }
            set { this["Configuration"] = (int)value; }
        }

        public int HighRegisterNumberOfDials { get { return GetInt("HighRegisterNumberOfDials"); } set { this["HighRegisterNumberOfDials"] = value; } }
        public int HighRegNumberOfDecimals { get { return GetInt("HighRegNumberOfDecimals"); } set { this["HighRegNumberOfDecimals"] = value; } }
        public int HighRegisterMultiplier { get { return GetInt("HighRegisterMultiplier"); } set { this["HighRegisterMultiplier"] = value; } }

        /// <summary>True once the type was stored or loaded.</summary>
        public bool IsLoaded { get { return Key > 0; } }

        /// <summary>Loads the meter type of this code.</summary>
        public override Result Load() { return LoadBy("Code"); }
        public override Result LoadByID() { return LoadBy("Code"); }

        /// <summary>Stores a new meter type; its code must be new.</summary>
        public Result CreateMeterType()
        {
            WaterMeterType other = new WaterMeterType { Code = Code };
            if (Code.Trim().Length > 0 && !other.Load().IsNoDataFound)
                return new Result(this, PrimaryKeyViolation, ResultSeverity.Error, "The meter type " + Code + " exists already.");
            return Add();
        }

        /// <summary>Stores the changes of a loaded meter type.</summary>
        public Result ModifyMeterType() { return UpdateCode("meter type"); }
    }
}
