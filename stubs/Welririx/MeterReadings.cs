// Stand-in for the Welririx platform's meter reading popup (Welririx.AssetManagement.ManageWMTRReadingApplet):
// enter or change a reading of a water meter's registers; the usage is the change since the meter's reading before.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web;

namespace Welririx.AssetManagement
{
    public class ManageWMTRReadingApplet : VisualApplet
    {
        private int m_MeterKey;

        /// <summary>A new reading of the meter <paramref name="meterKey"/>, or the reading <paramref name="readingKey"/> where it is one.</summary>
        public Result InitView(int meterKey, int readingKey)
        {
            m_MeterKey = meterKey;
            Component reading = (Component)NewComponent("Welririx.AssetManagement.Water.MeterReading");
            if (readingKey > 0)
            {
                reading.Key = readingKey;
                reading.LoadByKey();
            }
            else reading["Readdttm"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            CompList.Add(reading, "Reading");
            return SetViewPage("~/AssetManagementApplet/ManageWMTRReading.aspx");
        }

        /// <summary>The high register's reading is asked for where the meter's type reads a high and a low register.</summary>
        protected override Result InitialLoad()
        {
            Component meter = (Component)NewComponent("Welririx.AssetManagement.Water.WaterMeter");
            meter.Key = m_MeterKey;
            meter.LoadByKey();
            Component type = (Component)NewComponent("Welririx.AssetManagement.Water.WaterMeterType");
            type["Code"] = meter["UnitType"];
            bool dual = meter["UnitType"] != null && type.Load().IsSuccess && type.IsLoaded && type.GetInt("Configuration") == (int)MeterRegisterConfig.LowHigh;
            SetControlAttribute("EBHighReading", "Visible", dual);
            SetControlAttribute("lblHighReading", "Visible", dual);
            return Result.Success;
        }

        public Result SaveRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            Component reading = (Component)CompList.GetByID("Reading");
            DateTime when;
            if (!DateTime.TryParse(reading.GetString("Readdttm"), CultureInfo.InvariantCulture, DateTimeStyles.None, out when))
            {
                SetValidationMessage("EBReadingDate", "Not a date.");
                return Result.Success;
            }
            reading["Readdttm"] = when.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            reading["CompKey"] = m_MeterKey;
            DataTable before = Database.Query("SELECT * FROM ASSETMANAGEMENT_WATER.MeterReading WHERE CompKey = @m AND Readdttm < @d AND ReadingKey <> @k ORDER BY Readdttm DESC, ReadingKey DESC LIMIT 1",
                new Dictionary<string, object> { { "m", m_MeterKey }, { "d", reading["Readdttm"] }, { "k", reading.Key } });
            foreach (string register in new[] { "", "High" })
            {
                double now = reading.GetDouble(register + "Reading");
                double usage = before.Rows.Count == 0 || !before.Columns.Contains(register + "Reading") ? 0 : now - Convert.ToDouble(before.Rows[0][register + "Reading"] is DBNull ? now : before.Rows[0][register + "Reading"]);
                reading[register + "Usage"] = usage;
                reading[register + "BillableUsage"] = usage;
            }
            Result r = reading.Key > 0 ? reading.Update() : reading.Add();
            return r.IsSuccess ? CloseModalView(true, reading.Key) : r;
        }
    }
}
