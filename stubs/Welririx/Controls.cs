// Stand-in for the Welririx platform's web controls (Welririx.UI.Web.Controls): plain System.Web controls
// that render ordinary HTML inputs, tables and buttons, bound to the applet's components by Bind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Web;

namespace Welririx.UI.Web.Controls
{
    /// <summary>A control whose text is the value at Bind ("Component.Property") of the applet's components.</summary>
    public interface IBoundControl
    {
        string Bind { get; set; }
        string BoundText { get; set; }
        bool IsInput { get; }
    }

    /// <summary>A view: finds its applet by the AppletId of the query string, runs its rules, shows its messages.</summary>
    public class Page : System.Web.UI.Page
    {
        private readonly List<ICommand> m_Commands = new List<ICommand>();
        private readonly LiteralControl m_Messages = new LiteralControl { EnableViewState = false };

        public VisualApplet Applet { get; private set; }
        public virtual string ViewPath { get { return Request.AppRelativeCurrentExecutionFilePath; } }
        /// <summary>The file name of the view shown.</summary>
        public string ViewPage { get { return ViewPath == null ? null : System.IO.Path.GetFileName(ViewPath); } }

        public Result AddCommand(ICommand command) { m_Commands.Add(command); return Result.Success; }

        /// <summary>The title of the view's page.</summary>
        public string HeaderTitle { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Form != null) Form.Controls.AddAt(0, m_Messages);
            Applet = AppletManager.Get(Request.QueryString["AppletId"]);
            if (Applet == null) return;
            Applet.Page = this;
            LoadView();
            foreach (TabPage tab in Applet.AllControls().OfType<TabPage>().ToList())
            {
                string path;
                if (Applet.TabContent.TryGetValue(tab.UniqueID, out path)) tab.LoadContent(path);
            }
            foreach (UserControlContainer ucc in Applet.AllControls().OfType<UserControlContainer>().ToList())
            {
                string path;
                if (Applet.ContainerContent.TryGetValue(ucc.UniqueID, out path)) ucc.LoadContent(path);
            }
            foreach (VisualApplet child in Applet.Contained.ToList()) child.Show(this, false);
        }

        /// <summary>Loads the applet's .ascx view, where this page hosts one.</summary>
        protected virtual void LoadView() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Applet != null && !IsPostBack)
            {
                Applet.BindToControls(); Report(Applet.RunInitialLoad());
                // Back from a child applet, the view is as it was left: its containers' views, its controls shown, enabled, required
                // and ticked as they were, and its inputs with what the view posted, which go into the components.
                if (Applet.Returning && Applet.Left != null)
                {
                    Applet.ShowContainersAsLeft();
                    Applet.ShowControlsAsLeft();
                    foreach (Control c in Applet.AllControls().Where(c => c is IBoundControl && ((IBoundControl)c).IsInput && (Applet.Left[c.UniqueID] != null || c is CheckBox)).ToList())
                        ((IPostBackDataHandler)c).LoadPostData(c.UniqueID, Applet.Left);
                    Applet.UnbindFromControls(Applet.Left);
                }
                Applet.Returning = false;
            }
            if (Applet != null && IsPostBack) Report(Applet.RunRetrieveStateSettings());
            if (Applet != null) Report(Applet.RunPendingClose());
        }

        /// <summary>Posted values into the components, then the rule, as a button or tab asks.</summary>
        public void RunRule(string rule, params object[] args)
        {
            if (Applet == null || string.IsNullOrEmpty(rule)) return;
            Applet.VContext.SourceID = args != null && args.Length > 0 ? Convert.ToString(args[0]) : null;
            Applet.UnbindFromControls();
            foreach (VisualApplet child in Applet.Contained) child.UnbindFromControls();
            Applet.VContext.ControlValues = Applet.ControlValueMap();
            Report(Applet.Invoke(rule, args));
        }

        private void Report(Result r)
        {
            if (r != null && !r.IsSuccess)
                foreach (string m in r.Messages) Applet.OpenMessageBox(m);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (Applet != null)
            {
                string url = AppletManager.PendingUrl(this);
                if (url != null)
                {
                    if (IsPostBack && !Applet.Returning) { Applet.Left = new System.Collections.Specialized.NameValueCollection(Request.Form); Applet.KeepView(); }
                    Applet.PendingCommands.AddRange(m_Commands);
                    Response.Redirect(url, false);
                    Context.ApplicationInstance.CompleteRequest();
                    Visible = false;
                    return;
                }
                Applet.BindToControls();
                foreach (VisualApplet child in Applet.Contained) child.BindToControls();
                m_Commands.InsertRange(0, Applet.PendingCommands);
                Applet.PendingCommands.Clear();
                foreach (ICommand c in m_Commands) c.Execute(this);
                Applet.RunSaveStateSettings();
                if (Applet.ViewTitle != null && Header != null) Title = Applet.ViewTitle;
                else if (HeaderTitle != null && Header != null) Title = HeaderTitle;
            }
            ShowMessages();
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Visible) base.Render(writer);
        }

        private void ShowMessages()
        {
            if (Form == null || Session == null) return;
            var messages = AppletManager.Messages;
            StringBuilder sb = new StringBuilder("<div id=\"wxMessages\">");
            foreach (var m in messages)
                sb.AppendFormat(m.Key == null ? "<p class=\"message\">{1}</p>" : "<p class=\"validation\" data-control=\"{0}\">{0}: {1}</p>",
                    HttpUtility.HtmlEncode(m.Key), HttpUtility.HtmlEncode(m.Value));
            sb.Append("</div>");
            messages.Clear();
            m_Messages.Text = sb.ToString();
        }
    }

    public class InfoViewerPage : Page { }

    /// <summary>The platform's applet host page: shows an applet whose view is an .ascx.</summary>
    public class AppletHostPage : Page
    {
        protected PlaceHolder phView;

        public override string ViewPath { get { return Applet == null ? null : Applet.ViewPath; } }

        /// <summary>AppletHost.aspx?Applet=class starts that applet and goes to its view.</summary>
        protected override void OnInit(EventArgs e)
        {
            string name = Request.QueryString["Applet"];
            if (name != null)
            {
                VisualApplet applet = AppletManager.Create(name);
                // An info viewer opens the asset of the unit ID given, of the asset type the home page lists it under (the longest view folder its name carries).
                string id = Request.QueryString["ID"];
                System.Data.DataTable t = id == null ? null : Welririx.Core.Data.Database.Query("SELECT a.AssetKey FROM ASSETMANAGEMENT.Asset a JOIN ASSETMANAGEMENT.AssetType t ON t.Moniker = a.Moniker WHERE a.ID = @id COLLATE NOCASE " +
                    "AND t.Folder = (SELECT Folder FROM ASSETMANAGEMENT.AssetType WHERE instr(@applet, Folder) > 0 ORDER BY length(Folder) DESC LIMIT 1) ORDER BY a.AssetKey LIMIT 1",
                    new Dictionary<string, object> { { "id", id.Trim() }, { "applet", applet.GetType().Name } });
                AppletManager.Start(applet, t != null && t.Rows.Count > 0 ? new object[] { Convert.ToInt32(t.Rows[0][0]) } : new object[0]);

                Response.Redirect(AppletManager.UrlOf(applet), false);
                Context.ApplicationInstance.CompleteRequest();
                Visible = false;
                return;
            }
            base.OnInit(e);
        }

        protected override void LoadView()
        {
            if (Applet.ViewPath == null) return;
            Control view = LoadControl(Applet.ViewPath);
            view.ID = "view";
            phView.Controls.Add(view);
        }
    }

    public class EditBox : TextBox, IBoundControl
    {
        public string Bind { get; set; }
        /// <summary>The moniker of the component that Bind names; its position on the view.</summary>
        public string Moniker { get; set; }
        public string Left { get { return Style["left"]; } set { Style["left"] = value; } }
        /// <summary>Whether the box needs a value; set by a command, it lasts for the view's later requests.</summary>
        public bool Required { get { return (bool?)ViewState["Required"] ?? false; } set { ViewState["Required"] = value; } }
        public string BoundText { get { return Text; } set { Text = value; } }
        public bool IsInput { get { return Enabled && !ReadOnly; } }
        /// <summary>The applet rule that runs when the box's text is changed (the form posts back as it changes).</summary>
        public string ChangeRule { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (!string.IsNullOrEmpty(ChangeRule)) AutoPostBack = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Page p = Page as Page;
            if (p != null && !string.IsNullOrEmpty(ChangeRule)) p.RunRule(ChangeRule, ID);
        }

        /// <summary>A multi-line box renders unindented: indent tabs inside a textarea would become its text.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            int indent = writer.Indent;
            if (TextMode == TextBoxMode.MultiLine) writer.Indent = 0;
            base.Render(writer);
            writer.Indent = indent;
        }
    }

    /// <summary>A command row of a grid (named by the module's using directives only).</summary>
    public class GridCommandItem { }

    /// <summary>An item of a drop-down box: its text and value.</summary>
    public class DropDownItem
    {
        private readonly string m_Text, m_Value;

        public DropDownItem(string text, string value, string image) { m_Text = text; m_Value = value; }

        public static implicit operator ListItem(DropDownItem item) { return new ListItem(item.m_Text, item.m_Value); }
    }

    public class DropDownBox : DropDownList, IBoundControl
    {
        public string Bind { get; set; }
        public bool IsInput { get { return Enabled; } }
        public string BoundText
        {
            get { return SelectedValue; }
            set
            {
                ListItem item = Items.FindByValue(value ?? "");
                if (item == null && !string.IsNullOrEmpty(value)) Items.Add(item = new ListItem(value));
                if (item != null) { ClearSelection(); item.Selected = true; }
            }
        }
    }

    /// <summary>The comments of a component: a multi-line box.</summary>
    public class HTMLComments : EditBox
    {
        public HTMLComments() { TextMode = TextBoxMode.MultiLine; Rows = 5; Columns = 60; }
    }

    /// <summary>The attachments of a component: their file names, one a line.</summary>
    public class AttachmentsCtl : EditBox
    {
        public AttachmentsCtl() { TextMode = TextBoxMode.MultiLine; Rows = 3; Columns = 60; }
    }

    /// <summary>A yes/no box: its value is "True" or "False"; an unticked box posts nothing, so any postback sets it.</summary>
    public class CheckBox : System.Web.UI.WebControls.CheckBox, IBoundControl
    {
        public string Bind { get; set; }
        public string Moniker { get; set; }
        public bool IsInput { get { return Enabled; } }
        public string BoundText
        {
            get { return Checked.ToString(); }
            set { bool b; Checked = bool.TryParse(value, out b) && b; }
        }
        /// <summary>The applet rule that runs when the box is ticked or cleared (the form posts back).</summary>
        public string ChangeRule { get; set; }
        /// <summary>The rule that runs in ChangeRule's place when the box is cleared, where the applet pairs one with ticking.</summary>
        public string ClearRule { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (!string.IsNullOrEmpty(ChangeRule) || !string.IsNullOrEmpty(ClearRule)) AutoPostBack = true;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Page p = Page as Page;
            string rule = !Checked && !string.IsNullOrEmpty(ClearRule) ? ClearRule : ChangeRule;
            if (p != null && !string.IsNullOrEmpty(rule)) p.RunRule(rule, ID);
        }
    }

    public class Label : System.Web.UI.WebControls.Label, IBoundControl
    {
        public string Bind { get; set; }
        public bool IsVisible { get { return Visible; } set { Visible = value; } }
        public string BoundText { get { return Text; } set { Text = HttpUtility.HtmlEncode(value); } }
        public bool IsInput { get { return false; } }
    }

    /// <summary>A boxed group of controls (a fieldset).</summary>
    public class GroupBox : Panel { }
    public class GroupArea : Panel { }

    /// <summary>A colour, as its HTML name or #RRGGBB.</summary>
    public class ColorSelector : EditBox { }

    /// <summary>A text of the view that runs the rule it names when clicked.</summary>
    public class TextTemplate : Button { }

    /// <summary>A bar of the view's buttons.</summary>
    public class NavigationBar : Panel
    {
        public NavigationBarItems Items { get { return new NavigationBarItems(this); } }
    }

    public class NavigationBarItems
    {
        private readonly NavigationBar m_Bar;
        internal NavigationBarItems(NavigationBar bar) { m_Bar = bar; }
        public void AddButtonAt(int index, Button button) { m_Bar.Controls.AddAt(Math.Min(index, m_Bar.Controls.Count), button); }
    }



    /// <summary>A button that runs the applet rule it names.</summary>
    public class Button : System.Web.UI.WebControls.Button
    {
        /// <summary>The access right that shows the button: the one local user holds every right.</summary>
        public int ViewAccessId { get; set; }

        public enum PredefinedButtons { First, Previous }

        public string Rule { get; set; }

        /// <summary>A browse button of an info viewer: its text, and the rule Info&lt;name&gt;ButtonClicked.</summary>
        public PredefinedButtons PredefinedType
        {
            set { Text = value.ToString(); Rule = "Info" + value + "ButtonClicked"; ID = "btn" + value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Page p = Page as Page;
            if (p != null) p.RunRule(Rule, ID);
        }
    }

    public class GridColumn : Control
    {
        public string HeaderText { get; set; }
        public string DisplayName { get { return HeaderText; } set { HeaderText = value; } }
        /// <summary>A column hidden always is not shown.</summary>
        public bool HideAlways { get { return !Visible; } set { Visible = !value; } }
        /// <summary>The access right that shows the column.</summary>
        public int ViewAccessID { get; set; }
        /// <summary>The component value this column shows, where a search fills the grid.</summary>
        public string Field { get; set; }
        /// <summary>"Component.Property": the value this column shows.</summary>
        public string Bind { get; set; }
        internal string Property { get { return Field ?? (Bind != null ? Bind.Substring(Bind.IndexOf('.') + 1) : ID); } }
        /// <summary>Cells a person types into (posted as Grid$Column$row); ChangeRule runs as one changes, its row the updated row.</summary>
        public bool Editable { get; set; }
        public string ChangeRule { get; set; }
        /// <summary>The rule of a button beside each editable cell: it runs with the row selected and the cell's name as its source.</summary>
        public string ButtonRule { get; set; }
    }

    /// <summary>A grid's rows: a key and cell texts by column id.</summary>
    [Serializable]
    public class GridState
    {
        private readonly List<object> m_Keys = new List<object>();
        private readonly List<Dictionary<string, object>> m_Rows = new List<Dictionary<string, object>>();
        private readonly List<int> m_Marked = new List<int>();
        private readonly List<int> m_Updated = new List<int>();
        [NonSerialized] private List<GridColumn> m_Columns = new List<GridColumn>();

        public class GridCell
        {
            public GridColumn Column { get; internal set; }
            public object Value { get; internal set; }
        }

        /// <summary>A row's cells; by name, the cell of the column with that id or field, or showing that value ("Component.Value").</summary>
        public class GridCells : List<GridCell>
        {
            public GridCells(IEnumerable<GridCell> cells) : base(cells) { }
            public GridCell GetByInternalColumnID(string name) { return this[name]; }
            public GridCell this[string name]
            {
                get { return Find(c => c.Column.ID == name || c.Column.Property == name || c.Column.Property == name.Substring(name.LastIndexOf('.') + 1)) ?? new GridCell(); }
            }
        }

        public class GridRow
        {
            public object Key { get; internal set; }
            public GridCells Cells { get; internal set; }
        }

        /// <summary>The rows ticked in the grid's first column.</summary>
        public List<GridRow> SelectedRows { get { return Rows(m_Marked); } }

        private List<GridRow> Rows(List<int> rows)
        {
            return rows.Where(i => i < m_Rows.Count).Select(i => new GridRow
            {
                Key = m_Keys[i],
                Cells = new GridCells((m_Columns ?? new List<GridColumn>()).Select(c => new GridCell { Column = c, Value = CellAt(i, c.ID) }))
            }).ToList();
        }

        /// <summary>Takes the cells typed in the editable columns; the rows whose cells changed become the updated rows.</summary>
        internal bool Type(IEnumerable<GridColumn> columns, string grid, System.Collections.Specialized.NameValueCollection form)
        {
            m_Updated.Clear();
            foreach (GridColumn c in columns.Where(c => c.Editable))
                for (int i = 0; i < m_Rows.Count; i++)
                {
                    string typed = form[grid + "$" + c.ID + "$" + i];
                    if (typed == null || typed == Convert.ToString(CellAt(i, c.ID))) continue;
                    m_Rows[i][c.ID] = typed;
                    if (!m_Updated.Contains(i)) m_Updated.Add(i);
                }
            return m_Updated.Count > 0;
        }

        /// <summary>The keys of the rows ticked to be removed (deleted in the grid, not yet accepted).</summary>
        public ArrayList DeletedKeys { get { return new ArrayList(m_Marked.Where(i => i < m_Keys.Count).Select(i => m_Keys[i]).ToList()); } }

        internal void Mark(IEnumerable<GridColumn> columns, string[] rows)
        {
            m_Columns = columns.ToList();
            m_Marked.Clear();
            int i;
            foreach (string r in rows ?? new string[0]) if (int.TryParse(r, out i)) m_Marked.Add(i);
        }

        /// <summary>The key of the row whose button was pressed last.</summary>
        public object SelectedKey { get; set; }
        /// <summary>The grid's columns.</summary>
        public List<GridColumn> Columns { get { return m_Columns ?? (m_Columns = new List<GridColumn>()); } }

        /// <summary>Shows the rows of the table (after the rows shown, with <paramref name="append"/>): the first column
        /// is a row's key, each column fills the grid column of its name and those whose Field it is.</summary>
        public Result AddData(System.Data.DataTable table, bool append)
        {
            if (!append) ClearData();
            foreach (System.Data.DataRow r in table.Rows)
            {
                string row = AddRow(r[0]);
                foreach (System.Data.DataColumn c in table.Columns)
                    foreach (string id in Columns.Where(g => g.Field == c.ColumnName).Select(g => g.ID).Concat(new[] { c.ColumnName }))
                        SetCellData(row, id, r[c] is DBNull ? null : r[c]);
            }
            return Result.Success;
        }

        /// <summary>The collection the grid shows ("Component.Property").</summary>
        public string Bind { get; set; }
        public int RowCount { get { return m_Rows.Count; } }
        public int TotalRecordCount { get { return RowCount; } }
        /// <summary>The rows whose editable cells were changed in this request.</summary>
        public List<GridRow> UpdatedRows { get { return Rows(m_Updated); } }
        /// <summary>The rows as a table, a column per grid column id.</summary>
        public object DataSource
        {
            get
            {
                System.Data.DataTable t = new System.Data.DataTable();
                foreach (Dictionary<string, object> row in m_Rows)
                    foreach (string column in row.Keys) if (!t.Columns.Contains(column)) t.Columns.Add(column, typeof(object));
                foreach (Dictionary<string, object> row in m_Rows)
                {
                    System.Data.DataRow r = t.NewRow();
                    foreach (var cell in row) r[cell.Key] = cell.Value ?? DBNull.Value;
                    t.Rows.Add(r);
                }
                return new System.Data.DataView(t);
            }
        }
        public object KeyAt(int row) { return m_Keys[row]; }
        public object CellAt(int row, string column) { object v; return m_Rows[row].TryGetValue(column, out v) ? v : null; }

        public void ClearData() { m_Keys.Clear(); m_Rows.Clear(); m_Marked.Clear(); m_Updated.Clear(); }

        /// <summary>Drops the deleted rows for good.</summary>
        public Result AcceptEdits()
        {
            foreach (object key in DeletedKeys)
            {
                int i = m_Keys.FindIndex(k => Convert.ToString(k) == Convert.ToString(key));
                if (i >= 0) { m_Keys.RemoveAt(i); m_Rows.RemoveAt(i); }
            }
            m_Marked.Clear();
            return Result.Success;
        }

        /// <summary>Empties the rows (with <paramref name="clear"/>) so that the view fills them again from the bound collection;
        /// the rows of a grid bound to none are its data, and stay.</summary>
        public Result Refresh(bool clear)
        {
            if (clear && Bind != null) ClearData();
            return Result.Success;
        }

        public string AddRow(object key)
        {
            m_Keys.Add(key);
            m_Rows.Add(new Dictionary<string, object>());
            return (m_Rows.Count - 1).ToString();
        }

        public Result SetCellData(string rowId, string column, object value)
        {
            int row;
            if (!int.TryParse(rowId, out row) || row < 0 || row >= m_Rows.Count) return Result.Error("No grid row " + rowId);
            m_Rows[row][column] = value == null || value is IConvertible ? value : Convert.ToString(value);
            return Result.Success;
        }
    }

    /// <summary>A control of submit buttons named by its UniqueID, of child controls of type T; Pressed gets the pressed button's value.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public abstract class ButtonsControl<T> : WebControl, IPostBackDataHandler where T : Control
    {
        private string m_Pressed;

        protected ButtonsControl(HtmlTextWriterTag tag) : base(tag) { }

        protected abstract void Pressed(string value);

        protected override void AddParsedSubObject(object obj)
        {
            if (obj is T) Controls.Add((T)obj);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            m_Pressed = postCollection[postDataKey];
            return m_Pressed != null;
        }

        public void RaisePostDataChangedEvent() { Pressed(m_Pressed); }
    }

    /// <summary>A table of rows; a row's button runs SelectRule with the row's key.</summary>
    public class Grid : ButtonsControl<GridColumn>
    {
        public Grid() : base(HtmlTextWriterTag.Table) { }

        public string SelectRule { get; set; }
        /// <summary>A search grid's rules: select a row (with its key), add a row, change a row (with its key), where the grid allows it.</summary>
        /// <summary>An applet sets them as its view first shows: they are kept for the view's postbacks.</summary>
        public string OnDoubleClickRuleId { get { return (string)ViewState["dbl"]; } set { ViewState["dbl"] = value; } }
        public string OnRowAddRuleId { get { return (string)ViewState["add"]; } set { ViewState["add"] = value; } }
        public string OnRowChangeRuleId { get { return (string)ViewState["change"]; } set { ViewState["change"] = value; } }
        public bool CanAdd { get { return ViewState["canAdd"] is bool && (bool)ViewState["canAdd"]; } set { ViewState["canAdd"] = value; } }
        public bool CanEdit { get { return ViewState["canEdit"] is bool && (bool)ViewState["canEdit"]; } set { ViewState["canEdit"] = value; } }
        public bool CanDelete { get; set; }
        public bool InlineEdit { get; set; }
        public int AddAccessID { get; set; }
        public int EditAccessID { get; set; }
        public int DeleteAccessID { get; set; }
        /// <summary>The moniker of the components a search lists in the grid, and the column whose value keys its rows.</summary>
        public string Moniker { get; set; }
        public string KeyColumn { get { return (string)ViewState["keyColumn"]; } set { ViewState["keyColumn"] = value; } }
        private string RowRule { get { return SelectRule ?? OnDoubleClickRuleId; } }
        private bool Adds { get { return CanAdd && !string.IsNullOrEmpty(OnRowAddRuleId); } }
        private bool Edits { get { return CanEdit && !string.IsNullOrEmpty(OnRowChangeRuleId); } }
        /// <summary>The collection the grid shows, and the item value that keys its rows.</summary>
        public string Bind { get; set; }
        public string KeyField { get; set; }
        /// <summary>Rows carry a tick box (posted as ID$row) that marks them for the next rule.</summary>
        public bool Selectable { get; set; }
        /// <summary>The rule that the grid's Remove button runs, with the grid as its source, on the ticked rows.</summary>
        public string DeleteRule { get; set; }
        private const string Remove = "$remove";
        public GridState State
        {
            get
            {
                GridState s = ViewState["state"] as GridState;
                if (s == null) ViewState["state"] = s = new GridState();
                s.Columns.Clear();
                s.Columns.AddRange(Columns);
                return s;
            }
            internal set { ViewState["state"] = value; }
        }
        public GridColumnCollection Columns { get { return new GridColumnCollection(Controls.OfType<GridColumn>()); } }
        public Result AddData(System.Data.DataTable table, bool append) { return State.AddData(table, append); }

        private bool m_Filling;

        /// <summary>Adds a row; the first row added in a request starts the grid's rows afresh, as a loader fills them all.</summary>
        public string AddRow(object key)
        {
            if (!m_Filling) State.ClearData();
            m_Filling = true;
            return State.AddRow(key);
        }
        public Result SetCellData(string rowId, string column, object value) { return State.SetCellData(rowId, column, value); }

        public override bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            if (Selectable) State.Mark(Columns, postCollection.GetValues(postDataKey + "$row"));
            m_Typed = State.Type(Columns, postDataKey, postCollection);
            return base.LoadPostData(postDataKey, postCollection) || m_Typed;
        }

        private bool m_Typed;

        /// <summary>The row and column of the editable cell that <paramref name="name"/> (Grid$Column$row) names; row -1 where none.</summary>
        internal int CellOf(string name, out string column)
        {
            string[] parts = name != null && name.StartsWith(UniqueID + "$") ? name.Substring(UniqueID.Length + 1).Split('$') : new string[0];
            int row;
            column = parts.Length == 2 ? parts[0] : null;
            return parts.Length == 2 && int.TryParse(parts[1], out row) && row < State.RowCount ? row : -1;
        }

        protected override void Pressed(string key)
        {
            Page p = Page as Page;
            if (p != null && m_Typed) foreach (GridColumn c in Columns.Where(c => c.Editable && !string.IsNullOrEmpty(c.ChangeRule))) p.RunRule(c.ChangeRule, ID);
            if (p == null || key == null) return;
            if (key.StartsWith("button:"))
            {
                string column, cell = UniqueID + "$" + key.Substring("button:".Length);
                int row = CellOf(cell, out column);
                if (row >= 0 && Columns[column] != null) { State.SelectedKey = State.KeyAt(row); p.RunRule(Columns[column].ButtonRule, cell); }
                return;
            }
            if (key == Remove) { if (!string.IsNullOrEmpty(DeleteRule)) { p.RunRule(DeleteRule, ID); State.AcceptEdits(); } return; }
            if (key == "add:") { if (Adds) p.RunRule(OnRowAddRuleId); return; }
            if (key.StartsWith("edit:")) { if (Edits) p.RunRule(OnRowChangeRuleId, key.Substring("edit:".Length)); return; }
            if (key == "$add") { if (InlineEdit) AddItem(p.Applet); return; }
            State.SelectedKey = key;
            if (!string.IsNullOrEmpty(RowRule)) p.RunRule(RowRule, key);
        }

        /// <summary>An inline grid's Add: a new item of the collection it is bound to, with the values that the collection's items
        /// share (its own) and those typed in the grid's last row; the applet's Update stores it.</summary>
        private void AddItem(VisualApplet applet)
        {
            Welririx.Core.Business.ComponentCollection items = applet.GetComponentProperty(Bind) as Welririx.Core.Business.ComponentCollection;
            if (items == null) return;
            applet.UnbindFromControls();
            Welririx.Core.Business.Component item = (Welririx.Core.Business.Component)Welririx.Core.Business.ComponentFactory.Create(items.ItemMoniker);
            foreach (var v in items.Values) item[v.Key] = v.Value;
            foreach (GridColumn c in Columns) item[c.Property] = Page.Request.Form[UniqueID + "$" + c.ID];
            items.Add(item);
        }

        /// <summary>A cell's text: a date as a short date, none where it has no value.</summary>
        private static string CellText(object value)
        {
            if (!(value is DateTime)) return Convert.ToString(value);
            return (DateTime)value == DateTime.MinValue ? "" : ((DateTime)value).ToShortDateString();
        }

        /// <summary>A text box posted as Grid$Column$row (the form posts as it changes, where a rule waits for it), and the column's row button.</summary>
        private string EditableCell(GridColumn c, int row)
        {
            string cell = c.ID + "$" + row;
            return string.Format("<input type=\"text\" name=\"{0}${1}\" value=\"{2}\"{3} />", UniqueID, cell, HttpUtility.HtmlAttributeEncode(Convert.ToString(State.CellAt(row, c.ID))),
                string.IsNullOrEmpty(c.ChangeRule) ? "" : " onchange=\"this.form.submit()\"")
                + (string.IsNullOrEmpty(c.ButtonRule) ? "" : string.Format("<button type=\"submit\" name=\"{0}\" value=\"button:{1}\">...</button>", UniqueID, cell));
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            List<GridColumn> cols = Columns.Where(c => !c.HideAlways).ToList();
            w.Write("<tr>");
            if (Selectable) w.Write("<th></th>");
            foreach (GridColumn c in cols) w.Write("<th>" + HttpUtility.HtmlEncode(c.HeaderText ?? c.ID) + "</th>");
            if (!string.IsNullOrEmpty(RowRule)) w.Write("<th></th>");
            if (Edits) w.Write("<th></th>");
            w.Write("</tr>");
            GridState s = State;
            for (int i = 0; i < s.RowCount; i++)
            {
                w.Write("<tr>");
                if (Selectable) w.Write(string.Format("<td><input type=\"checkbox\" name=\"{0}$row\" value=\"{1}\" /></td>", UniqueID, i));
                foreach (GridColumn c in cols) w.Write("<td>" + (c.Editable ? EditableCell(c, i) : HttpUtility.HtmlEncode(CellText(s.CellAt(i, c.ID)))) + "</td>");
                if (!string.IsNullOrEmpty(RowRule))
                    w.Write(string.Format("<td><button type=\"submit\" name=\"{0}\" value=\"{1}\">Open</button></td>",
                        UniqueID, HttpUtility.HtmlAttributeEncode(Convert.ToString(s.KeyAt(i)))));
                if (Edits)
                    w.Write(string.Format("<td><button type=\"submit\" name=\"{0}\" value=\"edit:{1}\">Edit</button></td>",
                        UniqueID, HttpUtility.HtmlAttributeEncode(Convert.ToString(s.KeyAt(i)))));
                w.Write("</tr>");
            }
            if (Adds) w.Write(string.Format("<tr><td><button type=\"submit\" name=\"{0}\" value=\"add:\">New</button></td></tr>", UniqueID));
            if (InlineEdit && !string.IsNullOrEmpty(Bind))
                w.Write("<tr>" + (Selectable ? "<td></td>" : "") + string.Concat(cols.Select(c => string.Format("<td><input type=\"text\" name=\"{0}${1}\" /></td>", UniqueID, c.ID)))
                    + string.Format("<td><button type=\"submit\" name=\"{0}\" value=\"$add\">Add</button></td></tr>", UniqueID));
            if (!string.IsNullOrEmpty(DeleteRule))
                w.Write(string.Format("<tr><td colspan=\"{0}\"><button type=\"submit\" name=\"{1}\" value=\"{2}\">Remove</button></td></tr>", cols.Count + 2, UniqueID, Remove));
        }
    }

    /// <summary>A grid's columns, by id.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> m_Columns;
        internal GridColumnCollection(IEnumerable<GridColumn> columns) { m_Columns = columns.ToList(); }
        public GridColumn this[string id] { get { return m_Columns.FirstOrDefault(c => c.ID == id); } }
        public IEnumerator<GridColumn> GetEnumerator() { return m_Columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Tabs: a button a tab; the clicked tab becomes current and its Method rule runs with its id.</summary>
    public class TabPane : ButtonsControl<TabPage>
    {
        public TabPane() : base(HtmlTextWriterTag.Div) { }

        public IEnumerable<TabPage> Tabs { get { return Controls.OfType<TabPage>(); } }

        public string CurrentTab
        {
            get
            {
                Page p = Page as Page; string id;
                if (p != null && p.Applet != null && p.Applet.TabState.TryGetValue(UniqueID, out id)) return id;
                TabPage first = Tabs.FirstOrDefault();
                return first == null ? null : first.ID;
            }
            set { Page p = Page as Page; if (p != null && p.Applet != null) p.Applet.TabState[UniqueID] = value; }
        }

        protected override void Pressed(string tabId)
        {
            TabPage tab = Tabs.FirstOrDefault(t => t.ID == tabId);
            if (tab == null) return;
            CurrentTab = tab.ID;
            Page p = Page as Page;
            if (p != null && !string.IsNullOrEmpty(tab.Method)) p.RunRule(tab.Method, tab.ID);
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            string current = CurrentTab;
            w.Write("<div class=\"tabs\">");
            foreach (TabPage t in Tabs)
                w.Write(string.Format("<button type=\"submit\" name=\"{0}\" value=\"{1}\"{2}>{3}</button>", UniqueID, t.ID,
                    t.ID == current ? " class=\"current\"" : "", HttpUtility.HtmlEncode(t.Title ?? t.ID)));
            w.Write("</div>");
            foreach (TabPage t in Tabs)
            {
                if (t.ID != current) t.Style["display"] = "none";
                t.RenderControl(w);
            }
        }
    }

    /// <summary>A tab; its content is its markup or an .ascx that LoadContent loads afresh (and again on later requests).</summary>
    public class TabPage : Panel, INamingContainer
    {
        public string Title { get; set; }
        public string Method { get; set; }
        public int AppletId { get; set; }

        public Result LoadContent(string path)
        {
            Page p = Page as Page;
            if (p == null || p.Applet == null) return Result.Error("The tab " + ID + " is not on an applet's view");
            Controls.Clear();
            Control content = p.LoadControl(path);
            content.ID = "content";
            Controls.Add(content);
            p.Applet.TabContent[UniqueID] = path;
            return Result.Success;
        }
    }

    // Types that the module's views declare as fields; their markup may leave them out.
    public class SearchRange : Panel { }
    /// <summary>Holds the .ascx that SwapView loads into it (kept for later requests).</summary>
    public class UserControlContainer : PlaceHolder, INamingContainer
    {
        public Result LoadContent(string path)
        {
            Page p = Page as Page;
            if (p == null || p.Applet == null) return Result.Error("The container " + ID + " is not on an applet's view");
            string loaded;
            if (p.Applet.ContainerContent.TryGetValue(UniqueID, out loaded) && loaded == path && Controls.Count > 0) return Result.Success;
            Controls.Clear();
            Control content = p.LoadControl(path);
            content.ID = "content";
            Controls.Add(content);
            p.Applet.ContainerContent[UniqueID] = path;
            return Result.Success;
        }
    }
    public class SearchGridLayout : Panel { }
    public class GridMapCoordinatorControl : Panel { }
    public class UCCBindOverride : PlaceHolder { }

    /// <summary>An asset, named by its type (the drop-down ID_ddl, bound by TypeBind) and its unit id (the text);
    /// Bind takes the asset's key.</summary>
    public class AssetControl : EditBox, IBoundControl
    {
        private readonly DropDownBox m_Type = new TypeList();

        /// <summary>The type list: the platform's "no type" value, AssetControl_NULLApplet, picks its blank entry.</summary>
        private class TypeList : DropDownBox, IBoundControl
        {
            string IBoundControl.BoundText { get { return BoundText; } set { BoundText = value == "Welririx.AssetManagement.AssetControl_NULLApplet" ? "" : value; } }
        }

        public string TypeBind { get; set; }
        /// <summary>The asset type (its key) that the type list shows until another is chosen.</summary>
        public string AssetType { get; set; }

        /// <summary>Shows the asset without letting it be changed.</summary>
        public bool DisabledCanEdit { get { return ReadOnly; } set { ReadOnly = value; } }

        protected override ControlCollection CreateControlCollection() { return new ControlCollection(this); }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            m_Type.ID = ID + "_ddl";
            m_Type.Bind = TypeBind;
            m_Type.Enabled = Enabled;
            m_Type.Items.Add("");
            foreach (System.Data.DataRow r in Database.Query("SELECT AssetType, Description FROM ASSETMANAGEMENT.AssetType ORDER BY Description", null).Rows)
                m_Type.Items.Add(new ListItem(Convert.ToString(r["Description"]), Convert.ToString(r["AssetType"])));
            if (AssetType != null) m_Type.SelectedValue = AssetType;
            Controls.Add(m_Type);
        }

        /// <summary>The key of the asset of the chosen type (any, where none is chosen) with the unit id typed, the one the box holds
        /// where it is one of them; null where there is none.</summary>
        public string AssetKey
        {
            get
            {
                if (Text.Trim().Length == 0) return null;
                System.Data.DataTable t = Database.Query("SELECT a.AssetKey FROM ASSETMANAGEMENT.Asset a LEFT JOIN ASSETMANAGEMENT.AssetType t ON t.Moniker = a.Moniker " +
                    "WHERE a.ID = @id COLLATE NOCASE AND (@type = '' OR t.AssetType = @type) ORDER BY a.AssetKey = @held DESC, a.AssetKey LIMIT 1",
                    new Dictionary<string, object> { { "id", Text.Trim() }, { "type", m_Type.SelectedValue }, { "held", ViewState["held"] } });
                return t.Rows.Count == 0 ? null : Convert.ToString(t.Rows[0][0]);
            }
        }

        string IBoundControl.BoundText
        {
            get { return AssetKey ?? ""; }
            set
            {
                int key;
                // A text that is no key is a unit ID, as the platform's ID box (X_SearchEdit_ebID) takes one.
                if (!string.IsNullOrEmpty(value) && !int.TryParse(value, out key)) { Text = value; return; }
                ViewState["held"] = Converter.CastToInt(value);
                System.Data.DataTable t = Database.Query("SELECT a.ID, t.AssetType FROM ASSETMANAGEMENT.Asset a LEFT JOIN ASSETMANAGEMENT.AssetType t ON t.Moniker = a.Moniker WHERE a.AssetKey = @k",
                    new Dictionary<string, object> { { "k", Converter.CastToInt(value) } });
                Text = t.Rows.Count == 0 ? "" : Convert.ToString(t.Rows[0][0]);
                if (t.Rows.Count > 0) ((IBoundControl)m_Type).BoundText = Convert.ToString(t.Rows[0][1]);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer) { }

        protected override void Render(HtmlTextWriter writer)
        {
            m_Type.RenderControl(writer);
            base.Render(writer);
        }
    }

    public interface ICommand
    {
        void Execute(Page page);
    }

    /// <summary>Names of control attributes that commands set.</summary>
    public static class Attributes
    {
        public const string Required = "Required";
    }

    /// <summary>Sets a property (an attribute such as Required) of a control of the view, by id or decorated name.</summary>
    public class CmdSetControlAttribute : ICommand
    {
        private readonly string m_Control, m_Attribute;
        private readonly object m_Value;

        public CmdSetControlAttribute(string control, string attribute, object value) { m_Control = control; m_Attribute = attribute; m_Value = value; }

        public void Execute(Page page)
        {
            Control c = m_Control == null ? null : page.Applet.FindControl(m_Control);
            if (c == null) return;
            System.Reflection.PropertyInfo p = c.GetType().GetProperty(m_Attribute, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
            if (p != null) p.SetValue(c, Convert.ChangeType(m_Value, p.PropertyType), null);
            else if (c is WebControl) ((WebControl)c).Attributes[m_Attribute] = Convert.ToString(m_Value);
        }
    }

    /// <summary>Disables (or enables) a button of the view's navigation bar.</summary>
    public class CmdSetInternalButtonDisabled : ICommand
    {
        private readonly string m_Button;
        private readonly bool m_Disabled;

        public CmdSetInternalButtonDisabled(string button, bool disabled) { m_Button = button; m_Disabled = disabled; }

        public void Execute(Page page)
        {
            WebControl c = page.Applet.FindControl(m_Button) as WebControl;
            if (c != null) c.Enabled = !m_Disabled;
        }
    }

    /// <summary>Sets the value of a control (its id or decorated name) as the view renders.</summary>
    public class CmdSetControlValue : ICommand
    {
        private readonly string m_Control; private readonly object m_Value;
        public CmdSetControlValue(string control, object value) { m_Control = control; m_Value = value; }
        public void Execute(Page page) { if (m_Control != null) VisualApplet.SetValue(page.Applet.FindControl(m_Control), m_Value); }
    }

    /// <summary>Puts the input focus on a control of the view.</summary>
    public class CmdSetFocus : ICommand
    {
        private readonly string m_Control;

        public CmdSetFocus(string control) { m_Control = control; }

        public void Execute(Page page)
        {
            Control c = m_Control == null ? null : page.Applet.FindControl(m_Control);
            if (c != null) page.SetFocus(c);
        }
    }

    public class CmdShowMessageBox
    {
        public enum MessageBoxType { Warning, Error, OK, Ok = OK, OkOnly = OK, ERROR = Error }
    }

    /// <summary>Shows a validation message at a control of the view.</summary>
    public class CmdSetValidationMsg : ICommand
    {
        private readonly string m_Control, m_Message;

        public CmdSetValidationMsg(string control, string message) { m_Control = control; m_Message = message; }

        public void Execute(Page page) { page.Applet.SetValidationMessage(m_Control, m_Message); }
    }

    /// <summary>Makes a tab of a tab pane current.</summary>
    public class CmdSetCurrentTab : ICommand
    {
        private readonly string m_Pane, m_Tab;

        public CmdSetCurrentTab(string pane, string tab) { m_Pane = pane; m_Tab = tab; }

        public void Execute(Page page)
        {
            foreach (TabPane p in page.Applet.AllControls().OfType<TabPane>())
                if (p.ClientID == m_Pane || m_Pane.EndsWith("_" + p.ID) || p.ID == m_Pane) p.CurrentTab = m_Tab;
        }
    }
}
