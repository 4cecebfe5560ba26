/*
 * Stores, looks up and lists water meter readings. Store copies a caller's reading onto a new
 * record for a meter and time. It then calls GetPreviousReading on a second reading that carries
 * only that meter and time, and from the result works out usage for the standard and High
 * registers before adding. GetPreviousReading and GetWaterMeterReadings query the MeterReading
 * table directly and break ties on time by the higher ReadingKey. Times are written as yyyy-MM-dd
 * HH:mm:ss text, whose fixed-width, year-first form sorts in time order.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A reading of a water meter's registers (ASSETMANAGEMENT_WATER.MeterReading: CompKey is the meter, Readdttm the time).</summary>
    public interface IMeterReading : IComponent
    {
        int ReadingKey { get; set; }
        DateTime ReadingDateTime { get; set; }
        /// <summary>The meter read (CompKey).</summary>
        IWaterMeter WaterMeter { get; }
        /// <summary>Takes the values of <paramref name="other"/>.</summary>
        Result CopyFrom(IMeterReading other);
        /// <summary>Loads, in place of this one, the meter's reading taken before this one's time (of two at one time, the one stored later); with <paramref name="actualOnly"/>, the one before that was not an estimate.</summary>
        Result GetPreviousReading(bool actualOnly);
        IEmployee ReadBy { get; set; }
        Result Clear();
        CodeRef Source { get; }
        CodeRef Reason { get; }
        /// <summary>
        /// Reading is the standard register and HighReading the second one; Store derives Usage and
        /// HighUsage from them.
        /// </summary>
        double Reading { get; }
        double HighReading { get; }
        double Usage { get; }
        double BillableUsage { get; }
        double CompoundUsage { get; }
        double CompoundBillableUsage { get; }
        bool IsNoRead { get; }
        bool IsAudit { get; }
        CodeRef ReaderCode { get; }
        CodeRef ProblemCode { get; }
        bool IsEstimate { get; }
        bool IsInitial { get; }
        bool IsFinal { get; }
        bool IsCycle { get; }
        bool IsReadyToBill { get; }
        bool IsCorrected { get; }
        string FieldNotes { get; }
        int Inspection { get; }
        bool IsLoaded { get; }
        /// <summary>The service request and work order that the reading's problem code and reader code raised.</summary>
        Welririx.CRM.IServiceRequest ProblemCodeRequest { get; }
        Welririx.WorkManagement.IWorkOrder ProblemCodeWorkOrder { get; }
        Welririx.CRM.IServiceRequest ReaderCodeRequest { get; }
        Welririx.WorkManagement.IWorkOrder WorkOrder { get; }
    }

    public class MeterReading : Component, IMeterReading
    {
        public MeterReading() { Moniker = "Welririx.AssetManagement.Water.MeterReading"; }

        public override string KeyName { get { return "ReadingKey"; } }

        /// <summary>Stores a new reading of <paramref name="meter"/> taken on <paramref name="taken"/> with the values of
        /// <paramref name="reading"/>; <paramref name="kind"/> (IsInitial, IsFinal) marks it as the meter's first or last.
        /// Its usage is the change since the meter's reading before; a first reading (of a meter or of its new register) has none.</summary>
        internal static Result Store(IMeterReading reading, IAsset meter, DateTime taken, string kind)
        {
            // A new reading is built and only values are copied into it, so the caller's reading
            // is not changed.
            MeterReading stored = new MeterReading();
            foreach (var v in ((Component)reading).Values)
                if (!string.Equals(v.Key, "ReadingKey", StringComparison.OrdinalIgnoreCase)) stored[v.Key] = v.Value;
            // Meter, time and kind are set after the copy, so they override whatever the caller's
            // reading held under those names. The time text matches ReadingDateTime's setter and
            // is what GetPreviousReading compares against.
            stored["CompKey"] = meter.AssetKey;
            stored["Readdttm"] = taken.ToString("yyyy-MM-dd HH:mm:ss");
            // kind is used as a column name and is set true whatever it is, but only IsInitial
            // skips the search for a previous reading.
            stored[kind] = true;
            // before carries only the meter and time, the two values GetPreviousReading reads; on
            // success its values are replaced by the previous reading's.
            MeterReading before = new MeterReading();
            before["CompKey"] = meter.AssetKey;
            before["Readdttm"] = stored["Readdttm"];
            // IsInitial short-circuits, so no query runs for a first reading. A failed query that
            // is not NoDataFound leaves first false, but before then still holds only its meter
            // and time, so its readings are null and the loop still gives 0.
            bool first = kind == "IsInitial" || before.GetPreviousReading(false).IsNoDataFound;
            // The empty prefix names the standard register (Reading, Usage, BillableUsage) and
            // High the second (HighReading, HighUsage, HighBillableUsage).
            foreach (string register in new[] { "", "High" })
            {
                // Example: a previous Reading of 1200 and a new one of 1250 give Usage 50. A
                // previous reading with no HighReading (null, since GetPreviousReading maps DBNull
                // to null) gives HighUsage 0, whatever the new value is. A new value below the old
                // one gives a negative usage.
                double usage = first || before[register + "Reading"] == null ? 0 : stored.GetDouble(register + "Reading") - before.GetDouble(register + "Reading");
                stored[register + "Usage"] = usage;
                stored[register + "BillableUsage"] = usage;
            }
            // Only Add's result is returned; the lookup's result is not.
            return stored.Add();
        }
        public int ReadingKey { get { return Key; } set { Key = value; } }
        public DateTime ReadingDateTime
        {
            get { return GetDate("Readdttm"); }
            // The format keeps whole seconds only, as Store does.
            set { this["Readdttm"] = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        public IWaterMeter WaterMeter { get { return Ref<IWaterMeter>("Welririx.AssetManagement.Water.WaterMeter", "CompKey"); } }

        public Result CopyFrom(IMeterReading other)
        {
            // Every value is copied, ReadingKey included. Nothing is cleared first, so values this
            // reading holds that other lacks are kept. It reports Success in every case.
            foreach (var v in ((Component)other).Values) this[v.Key] = v.Value;
            return Result.Success;
        }

        public Result GetPreviousReading(bool actualOnly)
        {
            // Only CompKey and Readdttm are read from this reading. Readdttm is passed as text, so
            // the comparison uses the text exactly as it was set.
            DataSet ds = null;
            Welririx.Core.Data.DBParameterCollection parms = new Welririx.Core.Data.DBParameterCollection
            {
                new Welririx.Core.Data.DBParameter("@CompKey", this["CompKey"], DbType.Int32),
                new Welririx.Core.Data.DBParameter("@Taken", this["Readdttm"], DbType.String),
            };
            // The match is strictly earlier, so a reading at exactly this time, including this one
            // once stored, is never returned; ties on time go to the higher ReadingKey.
            Result res = DataServices.ExecSQL(new User().UserInfo.UsersDefaultProvider, "select * from AssetManagement_Water.MeterReading where CompKey = @CompKey and Readdttm < @Taken order by Readdttm desc, ReadingKey desc", parms, ref ds);
            if (!res.IsSuccess) return res;
            DataTable t = ds.Tables[0];
            foreach (DataRow r in t.Rows)
            {
                // With actualOnly, rows marked as estimates are skipped and the next earlier row
                // is tried; if there is no IsEstimate column, no row is skipped.
                if (actualOnly && t.Columns.Contains("IsEstimate") && Converter.StringToBoolean(Converter.CastToString(r["IsEstimate"]))) continue;
                // Values are cleared only once a row is chosen, so on NoDataFound or a query error
                // the reading keeps the values it had.
                Values.Clear();
                // DBNull becomes null, which is what Store tests for to find a missing register
                // reading.
                foreach (DataColumn c in t.Columns) this[c.ColumnName] = r[c] is DBNull ? null : r[c];
                return Result.Success;
            }
            return Result.NoDataFound;
        }
        public IEmployee ReadBy
        {
            get { return Ref<IEmployee>("Welririx.Core.Business.Employee", "ReadBy", "EmployeeID"); }
            // The employee is kept as its EmployeeID, the column the getter also names; null
            // clears it.
            set { this["ReadBy"] = value == null ? null : value.EmployeeID; }
        }
        public CodeRef Source { get { return new CodeRef(this, "Source"); } }
        public CodeRef Reason { get { return new CodeRef(this, "Reason"); } }
        public double Reading { get { return GetDouble("Reading"); } }
        public double HighReading { get { return GetDouble("HighReading"); } }
        public double Usage { get { return GetDouble("Usage"); } }
        public double BillableUsage { get { return GetDouble("BillableUsage"); } }
        /// <summary>The usage of both registers.</summary>
        public double CompoundUsage { get { return GetDouble("Usage") + GetDouble("HighUsage"); } }
        /// <summary>
        /// Store sets both billable usages equal to the usages, so right after Store this equals
        /// CompoundUsage, e.g. 50 + 0 = 50.
        /// </summary>
        public double CompoundBillableUsage { get { return GetDouble("BillableUsage") + GetDouble("HighBillableUsage"); } }
        public bool IsNoRead { get { return GetBool("IsNoRead"); } }
        public bool IsAudit { get { return GetBool("IsAudit"); } }
        public CodeRef ReaderCode { get { return new CodeRef(this, "ReaderCode"); } }
        public CodeRef ProblemCode { get { return new CodeRef(this, "ProblemCode"); } }
        public Welririx.CRM.IServiceRequest ProblemCodeRequest { get { return Ref<Welririx.CRM.IServiceRequest>("Welririx.CRM.ServiceRequest", "ProblemCodeRequest"); } }
        public Welririx.WorkManagement.IWorkOrder ProblemCodeWorkOrder { get { return Ref<Welririx.WorkManagement.IWorkOrder>("Welririx.WorkManagement.WorkOrder", "ProblemCodeWorkOrder"); } }
        public Welririx.CRM.IServiceRequest ReaderCodeRequest { get { return Ref<Welririx.CRM.IServiceRequest>("Welririx.CRM.ServiceRequest", "ReaderCodeRequest"); } }
        public Welririx.WorkManagement.IWorkOrder WorkOrder { get { return Ref<Welririx.WorkManagement.IWorkOrder>("Welririx.WorkManagement.WorkOrder", "WorkOrder"); } }
        public bool IsEstimate { get { return GetBool("IsEstimate"); } }
        public bool IsInitial { get { return GetBool("IsInitial"); } }
        public bool IsFinal { get { return GetBool("IsFinal"); } }
        public bool IsCycle { get { return GetBool("IsCycle"); } }
        public bool IsReadyToBill { get { return GetBool("IsReadyToBill"); } }
        public bool IsCorrected { get { return GetBool("IsCorrected"); } }
        public string FieldNotes { get { return GetString("FieldNotes") ?? ""; } }
        public int Inspection { get { return GetInt("Inspection"); } }
    }

    /// <summary>Readings; setting WaterMeter makes Load find the readings of that meter.</summary>
    public interface IMeterReadingCollection : IComponent, IEnumerable
    {
        int WaterMeter { set; }
        /// <summary>Setting a problem code or reader code makes Load find the readings noted with it.</summary>
        string ProblemCode { set; }
        string ReaderCode { set; }
        int Count { get; }
        void SetOrderBy(string name, Welririx.Core.Data.OrderByDirection direction);
        Result GetWaterMeterReadings(int meterKey, DateTime start, DateTime stop);
    }

    public class MeterReadingCollection : ComponentCollection, IMeterReadingCollection
    {
        public int WaterMeter { set { this["CompKey"] = value; } }
        public string ProblemCode { set { this["ProblemCode"] = value; } }
        public string ReaderCode { set { this["ReaderCode"] = value; } }

        /// <summary>The reading time is kept as Readdttm.</summary>
        public override void SetOrderBy(string name, Welririx.Core.Data.OrderByDirection direction)
        {
            // Only ReadingDateTime is renamed; any other name is passed on as given.
            base.SetOrderBy(name == "ReadingDateTime" ? "Readdttm" : name, direction);
        }

        /// <summary>Loads the readings of the meter taken from <paramref name="start"/> to <paramref name="stop"/>, latest first (of two at one time, the one stored later).</summary>
        public Result GetWaterMeterReadings(int meterKey, DateTime start, DateTime stop)
        {
            DataSet ds = null;
            Welririx.Core.Data.DBParameterCollection parms = new Welririx.Core.Data.DBParameterCollection
            {
                new Welririx.Core.Data.DBParameter("@CompKey", meterKey, DbType.Int32),
                new Welririx.Core.Data.DBParameter("@StartDate", start, DbType.DateTime),
                new Welririx.Core.Data.DBParameter("@EndDate", stop, DbType.DateTime),
            };
            // Both bounds are inclusive and are passed as DateTime, unlike the text time
            // GetPreviousReading sends. Ties on time are ordered by ReadingKey descending.
            Result r = DataServices.ExecSQL(new User().GetProvider(), "select * from AssetManagement_Water.MeterReading where CompKey = @CompKey"
                + " and Readdttm >= @StartDate and Readdttm <= @EndDate order by Readdttm desc, ReadingKey desc", parms, ref ds);
            // On a failed query nothing is mapped and the error is returned.
            return r.IsSuccess ? Welririx.Core.Data.DataSetMapper.MapToComponentCollection(ds, this) : r;
        }
    }
}
