// Stand-in for the Welririx platform's code pickers (request types, activity definitions, standard work orders,
// meter reader codes, the assets of an asset ID box): a list of the stored codes of one moniker, found by the beginning
// of their code; the row picked goes back to the applet that opened the picker.
using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement
{
    public abstract class CodePickerApplet : VisualApplet
    {
        private string m_Moniker, m_CodeField, m_Find;

        /// <summary>Shows the codes of <paramref name="moniker"/> (kept under <paramref name="codeField"/>) that begin with <paramref name="find"/>,
        /// on the plain code view or on <paramref name="view"/>.</summary>
        protected Result Open(string title, string moniker, string codeField, string find, string view = "~/AssetManagementApplet/CodePicker.aspx")
        {
            m_Moniker = moniker;
            m_CodeField = codeField;
            m_Find = find ?? "";
            SetViewTabTitle(title);
            return SetViewPage(view);
        }

        /// <summary>Whether the picker lists <paramref name="item"/>.</summary>
        protected virtual bool Offers(Component item) { return true; }

        protected override Result InitialLoad()
        {
            SetControlValueContaining("ebFind", m_Find);
            return Find();
        }

        /// <summary>Lists the codes that begin with the text of ebFind: the column Code shows the code, each other column the item's value of its name.</summary>
        public Result Find()
        {
            Grid grid = FindControl("gdCodes") as Grid;
            if (grid == null) return Result.Error("The view has no code grid");
            string find = Converter.CastToString(GetControlValue("ebFind")).Trim();
            ComponentCollection all = (ComponentCollection)NewComponent(m_Moniker + "Collection");
            all.Search(false);
            grid.State.ClearData();
            foreach (Component item in all.Cast<Component>().Where(Offers))
            {
                string code = item.GetString(m_CodeField) ?? "";
                if (!code.StartsWith(find, StringComparison.OrdinalIgnoreCase)) continue;
                string row = grid.AddRow(code);
                foreach (GridColumn c in grid.Columns) grid.SetCellData(row, c.ID, c.ID == "Code" ? code : item[c.Property]);
            }
            if (grid.State.RowCount == 0) OpenMessageBox("No matches.");
            return Result.Success;
        }

        /// <summary>The row of <paramref name="code"/> is picked.</summary>
        public Result Pick(string code)
        {
            Grid grid = FindControl("gdCodes") as Grid;
            if (grid != null)
            {
                grid.State.SelectedKey = code;
                for (int i = 0; i < grid.State.RowCount; i++)
                    if (Convert.ToString(grid.State.KeyAt(i)) == code) grid.State.Mark(grid.Columns, new[] { i.ToString() });
            }
            return Picked(code);
        }

        /// <summary>Hands the code picked back to the caller.</summary>
        protected virtual Result Picked(string code) { return CloseModalView(true, code); }
    }

    /// <summary>Lists the meter reader codes of a utility (kept through WaterMeterReaderCodeApplet); the grid, with the row picked (its cells by column: Code), goes back to the caller.</summary>
    public class MeterReaderCodePopUpApplet : CodePickerApplet
    {
        public new Result InitView(string utility) { return Open(utility + " Meter Reader Codes", "Welririx.AssetManagement." + utility + ".MeterReaderCode", "Code", ""); }

        public override Result InitView() { return InitView("Water"); }

        protected override Result Picked(string code) { return CloseModalView(true, ((Grid)FindControl("gdCodes")).State); }
    }

    /// <summary>The picker of an asset ID box: the assets of one asset type that stand at an address ("installed": its key above 1, which
    /// stands for none) or nowhere, by the beginning of their ID; the grid, with the row picked (its cells Asset.ID, Asset.AssetKey), goes back to the caller.</summary>
    public class AssetControl_GenericApplet : CodePickerApplet
    {
        private bool m_Installed;

        public Result InitView(string assetId, string status, int assetType)
        {
            m_Installed = string.Equals(status, "installed", StringComparison.OrdinalIgnoreCase);
            Component type = (Component)NewComponent("Welririx.AssetManagement.AssetType");
            type.Key = assetType;
            type.LoadByKey();
            return Open((m_Installed ? "Installed " : "Uninstalled ") + type["Description"], type.GetString("Moniker"), "ID", assetId, "~/AssetManagementApplet/AssetControl_Generic.aspx");
        }

        protected override bool Offers(Component item) { return item.GetInt("Address") > 1 == m_Installed; }

        protected override Result Picked(string id) { return CloseModalView(true, ((Grid)FindControl("gdCodes")).State); }
    }
}
