// Stand-in for the Welririx platform's search applets (Welririx.Search): a picker that searches the components
// of the moniker it keeps first in CompList by the view's bound fields into the grid gdSearch, and returns to
// the applet that called it with CloseModalView.
using System;
using System.Collections.Generic;
using System.Linq;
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

        private KeyValuePair<string, IComponent> Criteria { get { return CompList.Items.First(); } }

        public virtual Result PerformSearch() { return PerformSearch(new DBOperativeCollection(), false); }

        /// <summary>Fills gdSearch with the components whose values contain the criteria's (or equal them, where exact) and meet the conditions.</summary>
        public Result PerformSearch(DBOperativeCollection conditions, bool exact)
        {
            Component criteria = (Component)Criteria.Value;
            ComponentCollection found = (ComponentCollection)NewComponent(criteria.Moniker + "Collection");
            foreach (var v in criteria.Values) found[v.Key] = v.Value;
            foreach (IDOperativeByCommonID c in conditions) found.Conditions.Add(columns => Sql(c, columns));
            found.Search(!exact);
            Grid grid = FindControl("gdSearch") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            grid.State.ClearData();
            foreach (Component item in found)
            {
                string row = grid.AddRow(item.Key);
                foreach (GridColumn c in grid.Columns) grid.SetCellData(row, c.ID, item[c.Property]);
            }
            if (found.Count == 0) OpenMessageBox("No matches.");
            return Result.Success;
        }

        /// <summary>The SQL condition of a field's comparison over a table with those columns: a missing column holds no value.</summary>
        private static string Sql(IDOperativeByCommonID c, ICollection<string> columns)
        {
            string field = c.Field.Substring(c.Field.LastIndexOf('.') + 1);
            bool isNull = c.Operator == ComparisonOperator.IsNull;
            if (!columns.Contains(field)) return isNull ? "1 = 1" : "1 = 0";
            if (isNull || c.Operator == ComparisonOperator.IsNotNull) return string.Format("[{0}] IS {1}NULL", field, isNull ? "" : "NOT ");
            return string.Format("[{0}] {1} {2}", field, c.SqlOperator, Convert.ToString(c.Value) == "" ? "''" : "'" + Convert.ToString(c.Value).Replace("'", "''") + "'");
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
