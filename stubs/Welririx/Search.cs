// Stand-in for the Welririx platform's search applets (Welririx.Search): a picker whose view is the .ascx named after
// it (the class name without "Applet") under the module's views; it lists in the grid sGrid the components of the
// grid's Moniker that meet the conditions, and hands the grid back to its caller when a row is selected.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Search
{
    public abstract class SearchApplet : VisualApplet
    {
        public override Result InitView() { return InitView(true, true); }

        /// <summary>Opens the picker's view.</summary>
        public Result InitView(bool modal, bool newWindow)
        {
            IsNewWindow = newWindow;
            string name = GetType().Name;
            if (name.EndsWith("Applet")) name = name.Substring(0, name.Length - "Applet".Length);
            string root = HttpContext.Current.Server.MapPath(PagePath);
            string file = Directory.GetFiles(root, name + ".ascx", SearchOption.AllDirectories).FirstOrDefault();
            if (file == null) return Result.Error("No view " + name + ".ascx");
            return SetViewPage(PagePath + file.Substring(root.TrimEnd('/').Length).Replace('\\', '/'));
        }

        /// <summary>The first view lists every component.</summary>
        protected override Result InitialLoad() { return PerformSearch(); }

        public virtual Result PerformSearch() { return PerformSearch(new DBOperativeCollection(), false); }

        /// <summary>Fills sGrid with the components that meet every condition; a row is keyed by the grid's KeyColumn.</summary>
        protected virtual Result PerformSearch(DBOperativeCollection conditions, bool isSubstitute)
        {
            Grid grid = FindControl("sGrid") as Grid;
            if (grid == null || string.IsNullOrEmpty(grid.Moniker)) return Result.Error("The view has no search grid");
            Component probe = (Component)ComponentFactory.Create(grid.Moniker);
            grid.State.ClearData();
            if (!probe.TableExists()) return Result.NoDataFound;
            HashSet<string> columns = Database.Columns(probe.Schema, probe.Table);
            Dictionary<string, object> parms = new Dictionary<string, object>();
            string where = Sql(conditions, columns, parms);
            DataTable t = Database.Query(string.Format("SELECT * FROM {0}.[{1}]{2} ORDER BY [{3}]", probe.Schema, probe.Table,
                where.Length == 0 ? "" : " WHERE " + where, probe.KeyName), parms);
            GridColumn keyColumn = grid.Columns.FirstOrDefault(c => c.ID == grid.KeyColumn);
            string keyField = keyColumn == null ? probe.KeyName : keyColumn.Field ?? keyColumn.ID;
            foreach (DataRow r in t.Rows)
            {
                string row = grid.AddRow(t.Columns.Contains(keyField) ? r[keyField] : null);
                foreach (GridColumn c in grid.Columns)
                    if (t.Columns.Contains(c.Field ?? c.ID)) grid.SetCellData(row, c.ID, r[c.Field ?? c.ID]);
            }
            if (t.Rows.Count == 0) OpenMessageBox("No matches.");
            return Result.Success;
        }

        private static string Sql(DBOperativeCollection conditions, HashSet<string> columns, Dictionary<string, object> parms)
        {
            string sql = "";
            foreach (IDOperativeByCommonID c in conditions)
            {
                IDOpNestCollection nest = c as IDOpNestCollection;
                string one;
                if (nest != null) one = "(" + Sql(nest.Inner, columns, parms) + ")";
                else
                {
                    string field = c.Field.Substring(c.Field.LastIndexOf('.') + 1), p = "@p" + parms.Count;
                    if (!columns.Contains(field)) one = "1 = 0";
                    else if (c.Operator == ComparisonOperator.BeginsWith) { one = string.Format("CAST([{0}] AS TEXT) LIKE {1}", field, p); parms[p] = Converter.CastToString(c.Value) + "%"; }
                    else { one = string.Format("[{0}] {1} {2}", field, c.SqlOperator, p); parms[p] = c.Value; }
                }
                if (one == "()") continue;
                sql += sql.Length == 0 ? one : (nest != null && nest.Before == Concatinator.OR ? " OR " : " AND ") + one;
            }
            return sql;
        }

        /// <summary>Hands the grid, with the row selected, back to the caller.</summary>
        public Result SelectRecord(string key)
        {
            Grid grid = FindControl("sGrid") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            grid.State.SelectedKey = key;
            return CloseModalView(true, grid.State);
        }
    }
}
