// Stand-in for the Welririx platform's search applets (Welririx.Search): a picker that searches the components
// of the moniker it keeps first in CompList by the view's bound fields into the grid gdSearch, and returns to
// the applet that called it with CloseModalView.
using System;
using System.Collections.Generic;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Search
{
    public enum ComparisonOperator { IsNull, IsNotNull }

    /// <summary>A condition on one value ("Component.Property") of the searched components.</summary>
    public class IDOperativeByCommonID
    {
        private readonly string m_Property;
        private readonly ComparisonOperator m_Operator;

        public IDOperativeByCommonID(string area, string commonId, ComparisonOperator op, int group)
        {
            m_Property = commonId.Substring(commonId.IndexOf('.') + 1);
            m_Operator = op;
        }

        /// <summary>The SQL condition over a table with those columns: a missing column holds no value.</summary>
        internal string Sql(ICollection<string> columns)
        {
            if (!columns.Contains(m_Property)) return m_Operator == ComparisonOperator.IsNull ? "1 = 1" : "1 = 0";
            return string.Format("[{0}] IS {1}NULL", m_Property, m_Operator == ComparisonOperator.IsNull ? "" : "NOT ");
        }
    }

    public class DBOperativeCollection : List<IDOperativeByCommonID> { }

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
            found.Conditions.AddRange(conditions.Select(c => (Func<ICollection<string>, string>)c.Sql));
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

        /// <summary>Empties the criteria and the view's inputs.</summary>
        public virtual Result ClearForm()
        {
            ((Component)Criteria.Value).Clear();
            foreach (IBoundControl c in AllControls().OfType<IBoundControl>().Where(c => c.IsInput)) c.BoundText = "";
            return Result.Success;
        }
    }
}
