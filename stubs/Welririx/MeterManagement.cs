// Stand-in for the Welririx platform's meter management (Welririx.MeterManagement.Water): billing routes, the
// addresses (and positions) each route reads in sequence, and the applet that shows and renames a route.
using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web;

namespace Welririx.MeterManagement.Water
{
    /// <summary>A billing route (METERMANAGEMENT_WATER.Route): its key and its route id.</summary>
    public interface IRoute : IComponent
    {
        string RouteId { get; }
        Result Clear();
        /// <summary>Loads the route that reads the meter's address and position.</summary>
        Result LoadRouteByMeter(int meterKey);
    }

    public class Route : Component, IRoute
    {
        public override string KeyName { get { return "RouteKey"; } }
        public string RouteId { get { return GetString("RouteID") ?? ""; } }

        public Result LoadRouteByMeter(int meterKey)
        {
            Component meter = (Component)ComponentFactory.Create("Welririx.AssetManagement.Water.WaterMeter");
            meter.Key = meterKey;
            if (meter.LoadByKey().IsNoDataFound) return Result.Success;
            DataTable t = Database.Query("SELECT routekey FROM METERMANAGEMENT_WATER.rtaddr WHERE addrkey = @a AND position = @p",
                new Dictionary<string, object> { { "a", meter.GetInt("Address") }, { "p", meter.GetInt("Position") } });
            if (t.Rows.Count == 0) return Result.Success;
            Key = Converter.CastToInt(t.Rows[0][0]);
            return LoadByKey();
        }
    }

    /// <summary>Shows a billing route with the addresses it reads; Save keeps its route id and hands the route key back.</summary>
    public class WaterMeterBillingRouteApplet : VisualApplet
    {
        private int m_RouteKey;

        public Result InitView(int routeKey)
        {
            m_RouteKey = routeKey;
            Component route = (Component)NewComponent("Welririx.MeterManagement.Water.Route");
            route.Key = routeKey;
            Result r = route.LoadByKey();
            if (r.IsNoDataFound) return Result.Error("No billing route " + routeKey);
            CompList.Add(route, "Route");
            return SetViewPage("~/MeterManagement/WaterMeterBillingRoute.aspx");
        }

        protected override Result InitialLoad()
        {
            Welririx.UI.Web.Controls.Grid grid = FindControl("gdStops") as Welririx.UI.Web.Controls.Grid;
            if (grid == null) return Result.Success;
            DataTable t = Database.Query("SELECT addrkey, position, SEQNO FROM METERMANAGEMENT_WATER.rtaddr WHERE routekey = @k ORDER BY SEQNO",
                new Dictionary<string, object> { { "k", m_RouteKey } });
            foreach (DataRow row in t.Rows)
            {
                string r = grid.AddRow(row["SEQNO"]);
                Component address = (Component)NewComponent("Welririx.Property.Address");
                address.Key = Converter.CastToInt(row["addrkey"]);
                address.LoadByKey();
                grid.SetCellData(r, "gcAddress", address["Address"]);
                grid.SetCellData(r, "gcPosition", row["position"]);
                grid.SetCellData(r, "gcSeqNo", row["SEQNO"]);
            }
            return Result.Success;
        }

        public Result SaveRule()
        {
            Result r = CompList.GetByID("Route").Update();
            return r.IsSuccess ? CloseModalView(true, m_RouteKey) : r;
        }
    }
}
