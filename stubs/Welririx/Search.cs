// Stand-in for the Welririx platform's search applets (Welririx.Search): a picker that searches the components
// of the moniker it keeps first in CompList by the view's bound fields into the grid gdSearch, and returns to
// the applet that called it with CloseModalView. A picker whose view names none (InitView(modal, newWindow)) has
// the .ascx named after it (the class name without "Applet") under the module's views, and lists in its grid sGrid
// the components of the grid's Moniker; selecting a row hands the grid back to the caller.
using System;
using System.Collections.Generic;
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
        /// <summary>The key that the calling applet passed (the asset the picked rows are linked to).</summary>
        public object PrimaryKey { get { return StartArguments.Length > 0 ? StartArguments[0] : null; } }

        public Result InitView(bool modal, bool newWindow, string path)
        {
            IsNewWindow = newWindow;
            return SetViewPage(path);
        }

        public override Result InitView() { return InitView(true, true); }

        /// <summary>Opens the picker's own view.</summary>
        public Result InitView(bool modal, bool newWindow)
        {
            string name = GetType().Name;
            if (name.EndsWith("Applet")) name = name.Substring(0, name.Length - "Applet".Length);
            string root = HttpContext.Current.Server.MapPath(PagePath);
            string file = Directory.GetFiles(root, name + ".ascx", SearchOption.AllDirectories).FirstOrDefault();
            if (file == null) return Result.Error("No view " + name + ".ascx");
            return InitView(modal, newWindow, PagePath + file.Substring(root.TrimEnd('/').Length).Replace('\\', '/'));
        }

        /// <summary>A picker of sGrid lists every component as its view first shows, once the applet's InitialLoad has set the grid up (its KeyColumn);
        /// one opened with conditions searches by them then, and by what its InitialLoad put in its boxes.</summary>
        protected override Result InitialLoad()
        {
            if (FindControl("sGrid") is Grid) Page.LoadComplete += (s, e) => PerformSearch();
            else if (m_Filter.Count > 0) Page.LoadComplete += (s, e) =>
            {
                Component comp; string prop;
                foreach (EditBox box in AllControls().OfType<EditBox>()) if (box.Text.Length > 0 && Resolve(box.Bind, out comp, out prop)) comp[prop] = box.Text;
                PerformSearch();
            };
            return Result.Success;
        }

        /// <summary>The conditions that every search of this picker meets.</summary>
        private DBOperativeCollection m_Filter = new DBOperativeCollection();

        public Result InitView(bool modal, bool newWindow, string path, DBOperativeCollection filter)
        {
            m_Filter = filter;
            return InitView(modal, newWindow, path);
        }

        /// <summary>Only the components of <paramref name="asset"/> not expired: those with no expire date.</summary>
        protected Result AddExpireOperative(DBOperativeCollection ops, string ns, string asset)
        {
            ops.Add(new IDOperativeByCommonID(ns, asset + ".ExpireDate", ComparisonOperator.IsNull, null));
            return Result.Success;
        }

        private KeyValuePair<string, IComponent> Criteria { get { return CompList.Items.First(); } }

        public virtual Result PerformSearch() { return PerformSearch(new DBOperativeCollection(), false); }

        /// <summary>Fills gdSearch with the components whose values contain the criteria's (or equal them, where exact) and meet the conditions;
        /// or sGrid with the components of its Moniker that meet the conditions, each row keyed by the value of its KeyColumn.</summary>
        protected virtual Result PerformSearch(DBOperativeCollection conditions, bool exact)
        {
            Grid sGrid = FindControl("sGrid") as Grid;
            Component criteria = sGrid != null ? null : (Component)Criteria.Value;
            ComponentCollection found = (ComponentCollection)NewComponent((sGrid != null ? sGrid.Moniker : criteria.Moniker) + "Collection");
            if (criteria != null) foreach (var v in criteria.Values) found[v.Key] = v.Value;
            foreach (IDOperativeByCommonID c in conditions.Concat(m_Filter)) found.Conditions.Add(columns => Sql(c, columns));
            found.Search(!exact);
            Grid grid = sGrid ?? FindControl("gdSearch") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            grid.State.ClearData();
            GridColumn key = grid.Columns.FirstOrDefault(c => sGrid != null && c.ID == grid.KeyColumn);
            foreach (Component item in found)
            {
                string row = grid.AddRow(key == null ? item.Key : item[key.Property]);
                foreach (GridColumn c in grid.Columns) grid.SetCellData(row, c.ID, item[c.Property]);
            }
            if (found.Count == 0) OpenMessageBox("No matches.");
            return Result.Success;
        }

        /// <summary>Hands the grid sGrid, with the row selected, back to the caller.</summary>
        public Result SelectRecord(string key)
        {
            Grid grid = FindControl("sGrid") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            grid.State.SelectedKey = key;
            return CloseModalView(true, grid.State);
        }

        /// <summary>The SQL condition of a field's comparison over a table with those columns: a missing column holds no value.</summary>
        private static string Sql(IDOperativeByCommonID c, ICollection<string> columns)
        {
            IDOpNestCollection nest = c as IDOpNestCollection;
            if (nest != null) return nest.Inner.Count == 0 ? "1 = 1" : "(" + string.Join(" AND ", nest.Inner.Select(i => Sql(i, columns))) + ")";
            string field = c.Field.Substring(c.Field.LastIndexOf('.') + 1);
            bool isNull = c.Operator == ComparisonOperator.IsNull;
            if (!columns.Contains(field)) return isNull ? "1 = 1" : "1 = 0";
            if (isNull || c.Operator == ComparisonOperator.IsNotNull) return string.Format("[{0}] IS {1}NULL", field, isNull ? "" : "NOT ");
            string value = (c.Value is DateTime ? ((DateTime)c.Value).ToString("yyyy-MM-dd") : Convert.ToString(c.Value)).Replace("'", "''");
            if (c.Operator == ComparisonOperator.BeginsWith) return string.Format("CAST([{0}] AS TEXT) LIKE '{1}%'", field, value);
            if (c.Operator == ComparisonOperator.Like) return string.Format("[{0}] LIKE '%{1}%'", field, value);
            return string.Format("[{0}] {1} '{2}'", field, c.SqlOperator, value);
        }

        /// <summary>Empties the criteria and the view's inputs.</summary>
        public virtual Result ClearForm()
        {
            ((Component)Criteria.Value).Clear();
            foreach (IBoundControl c in AllControls().OfType<IBoundControl>().Where(c => c.IsInput)) c.BoundText = "";
            return Result.Success;
        }
    }
}
