// Stand-in for the Welririx platform's generic search window (Welririx.UI.Web): lists the stored components of a
// moniker; the chosen row goes back to the applet that opened it.
using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web
{
    public class GenericSearchApplet : VisualApplet
    {
        private string m_Moniker, m_Field;

        /// <param name="field">"Component.Value": the value each row shows and hands back.</param>
        public Result InitView(string moniker, string field)
        {
            m_Moniker = moniker;
            m_Field = field;
            return SetViewPage("~/GenericSearch.aspx");
        }

        protected override Result InitialLoad()
        {
            Grid grid = FindControl("gdSearch") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            ComponentCollection items = (ComponentCollection)NewComponent(m_Moniker + "Collection");
            items.Load();
            string name = m_Field.Substring(m_Field.LastIndexOf('.') + 1);
            grid.State.ClearData();
            foreach (Component item in items)
            {
                string row = grid.AddRow(item[name]);
                grid.SetCellData(row, "colValue", item[name]);
                grid.SetCellData(row, m_Field, item[name]);
            }
            if (items.Count == 0) OpenMessageBox("Nothing to choose from.");
            return Result.Success;
        }

        /// <summary>The row of <paramref name="key"/> is the one chosen: its cell carries the field's name.</summary>
        public Result OnSelect(object key)
        {
            Grid grid = FindControl("gdSearch") as Grid;
            GridColumn column = grid.Columns.First();
            column.Field = m_Field;
            for (int i = 0; i < grid.State.RowCount; i++)
                if (Convert.ToString(grid.State.KeyAt(i)) == Convert.ToString(key)) grid.State.Mark(new[] { column }, new[] { i.ToString() });
            return CloseView(true, grid.State);
        }
    }
}
