// Stand-in for the Welririx platform's usage estimation (Welririx.MeterManagement.Water): the estimation set-ups
// (METERMANAGEMENT_WATER.UsageEstimationSetup: MaxConsecutiveEstimates), which estimate a meter's usage from the
// usage of its readings before, and the history of the estimates made.
using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.MeterManagement.Water
{
    public interface IUsageEstimationSetup : IComponent
    {
        /// <summary>True in <paramref name="maximumReached"/> where the latest readings at the address and position are estimates as many as allowed.</summary>
        Result ValidateConsecutiveEstimateReadings(int addressKey, int position, ref bool maximumReached);
        UsageEstimationRuleGroup DefaultExchangeRemoveRuleGroup { get; }
    }

    public class UsageEstimationSetup : Component, IUsageEstimationSetup
    {
        public UsageEstimationSetup() { Moniker = "Welririx.MeterManagement.Water.UsageEstimationSetup"; }

        public Result ValidateConsecutiveEstimateReadings(int addressKey, int position, ref bool maximumReached)
        {
            int estimates = 0;
            foreach (DataRow r in Database.Query("SELECT r.* FROM ASSETMANAGEMENT_WATER.MeterReading r JOIN ASSETMANAGEMENT_WATER.WaterMeter m ON m.AssetKey = r.CompKey"
                + " WHERE m.Address = @a AND IFNULL(m.Position, 0) = @p ORDER BY r.Readdttm DESC", new Dictionary<string, object> { { "a", addressKey }, { "p", position } }).Rows)
            {
                if (!r.Table.Columns.Contains("IsEstimate") || !Converter.StringToBoolean(Converter.CastToString(r["IsEstimate"]))) break;
                estimates++;
            }
            maximumReached = estimates >= GetInt("MaxConsecutiveEstimates");
            return Result.Success;
        }

        public UsageEstimationRuleGroup DefaultExchangeRemoveRuleGroup { get { return new UsageEstimationRuleGroup(); } }
    }

    /// <summary>Estimates a reading's usage as the mean usage of the meter's readings before it.</summary>
    public class UsageEstimationRuleGroup
    {
        public Result EvaluateEstimatedUsage(bool prorate, int addressKey, int position, IComponent reading, ref double usage, ref bool outOfRange, ref string outOfRangeDescription)
        {
            DataTable t = Database.Query("SELECT AVG(Usage) FROM ASSETMANAGEMENT_WATER.MeterReading WHERE CompKey = @m",
                new Dictionary<string, object> { { "m", reading["CompKey"] } });
            usage = t.Rows.Count == 0 || t.Rows[0][0] is DBNull ? 0 : Convert.ToDouble(t.Rows[0][0]);
            outOfRange = false;
            outOfRangeDescription = NullDefault.StringDefault;
            return Result.Success;
        }
    }

    public interface IUsageEstimationSetupCollection : IComponent
    {
        int Count { get; }
        IComponent this[int index] { get; }
    }

    public class UsageEstimationSetupCollection : ComponentCollection, IUsageEstimationSetupCollection
    {
        public IComponent this[int index] { get { int i = 0; foreach (IComponent c in this) if (i++ == index) return c; return null; } }
    }

    /// <summary>An estimate made for a meter's reading.</summary>
    public interface IUsageEstimateHistory : IComponent { }

    public class UsageEstimateHistory : Component, IUsageEstimateHistory
    {
        public UsageEstimateHistory() { Moniker = "Welririx.MeterManagement.Water.UsageEstimateHistory"; }
    }
}
