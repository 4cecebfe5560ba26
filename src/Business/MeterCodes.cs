using System.Drawing;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.CRM;
using Welririx.WorkManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A meter problem code (WaterMeterProblemCodeApplet keeps them, by code); an exception raises a service request or work order.</summary>
    public interface IMeterProblemCode : IComponent
    {
        string Code { get; set; }
        bool IsException { get; }
        IServiceRequestType RequestType { get; }
        IActivityDefinition WOActivity { get; }
        IStandardWorkOrder StandardWorkOrder { get; }
        Color BackgroundColorSelected { get; set; }
        Result AddMeterProblemCode();
        Result UpdateMeterProblemCode();
    }

    /// <summary>A meter reader code (WaterMeterReaderCodeApplet keeps them, by code): what a reader notes with a reading.</summary>
    public interface IMeterReaderCode : IComponent
    {
        string Code { get; set; }
        bool IsException { get; }
        bool IsReadyToBill { get; }
        int ReadyToBillAfterHours { get; set; }
        IServiceRequestType RequestType { get; }
        IActivityDefinition WOActivity { get; }
        IStandardWorkOrder StandardWorkOrder { get; }
        Color BackgroundColorSelected { get; set; }
        Result AddMeterReaderCode();
        Result UpdateMeterReaderCode();
    }

    /// <summary>A component known by its code (a meter type, a meter code).</summary>
    public abstract class CodedComponent : Component
    {
        /// <summary>The component was changed or deleted since it was loaded.</summary>
        public const long RecordChanged = 2018;

        public string Code { get { return GetString("Code") ?? ""; } set { this["Code"] = value; } }

        /// <summary>Stores the changes of the loaded component; one changed or deleted since fails with RecordChanged.</summary>
        protected Result UpdateCode(string what)
        {
            Result r = Update();
            return r.IsNoDataFound ? new Result(this, RecordChanged, ResultSeverity.Error, "The " + what + " " + Code + " was changed or deleted.") : r;
        }
    }

    /// <summary>A code of meter readings, loaded by its code; it keeps its request type, activity and standard work order by their names.</summary>
    public abstract class MeterCode : CodedComponent
    {
        public bool IsException { get { return Converter.StringToBoolean(GetString("IsException")); } }

        public Color BackgroundColorSelected
        {
            get { string c = GetString("BackgroundColor"); return string.IsNullOrEmpty(c) ? Color.Empty : ColorTranslator.FromHtml(c); }
            set { this["BackgroundColor"] = ColorTranslator.ToHtml(value); }
        }

        public IServiceRequestType RequestType { get { return Ref<IServiceRequestType>("Welririx.CRM.ServiceRequestType", "RequestType", "RequestType"); } }
        public IActivityDefinition WOActivity { get { return Ref<IActivityDefinition>("Welririx.WorkManagement.ActivityDefinition", "WOActivity", "ActivityCode"); } }
        public IStandardWorkOrder StandardWorkOrder { get { return Ref<IStandardWorkOrder>("Welririx.WorkManagement.StandardWorkOrder", "StandardWorkOrder", "Name"); } }

        public override Result LoadByKey() { return LoadBy("Code"); }
    }

    public class MeterProblemCode : MeterCode, IMeterProblemCode
    {
        public MeterProblemCode() { Moniker = "Welririx.AssetManagement.Water.MeterProblemCode"; }

        public Result AddMeterProblemCode() { return Add(); }
        public Result UpdateMeterProblemCode() { return UpdateCode("code"); }
    }

    public class MeterReaderCode : MeterCode, IMeterReaderCode
    {
        public MeterReaderCode() { Moniker = "Welririx.AssetManagement.Water.MeterReaderCode"; }

        public bool IsReadyToBill { get { return Converter.StringToBoolean(GetString("IsReadyToBill")); } }
        public int ReadyToBillAfterHours { get { return GetInt("ReadyToBillAfterHours"); } set { this["ReadyToBillAfterHours"] = value; } }

        public Result AddMeterReaderCode() { return Add(); }
        public Result UpdateMeterReaderCode() { return UpdateCode("code"); }
    }
}
