// Stand-in for the Welririx platform's applet framework (Welririx.UI.Web): an applet is created by its
// class name, kept in the ASP.NET session under a numeric id, and runs its rules against the live view.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Xml;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web.Events
{
    /// <summary>What a child applet calls back with when it closes.</summary>
    public delegate Result EventDelegate(params object[] args);
}

namespace Welririx.UI.Web
{
    using Welririx.UI.Web.Events;

    /// <summary>Where an applet runs: its id, the control that raised the current rule, the user.</summary>
    public class Context
    {
        public int InstanceId { get; internal set; }
        public string SourceID { get; internal set; }
        public User CurrentUser { get; internal set; }
        public System.Web.SessionState.HttpSessionState Session { get { return HttpContext.Current == null ? null : HttpContext.Current.Session; } }
        /// <summary>The values of the view's controls when the current rule runs, by their decorated names.</summary>
        public Dictionary<string, object> ControlValues { get; internal set; }
    }

    /// <summary>When the view's inputs are checked as a rule is asked for.</summary>
    public enum PageValidationMode { Submit, FormWithoutEvents, SkipValidationIfPageInvalid, Field, OnPostBack, PostbackOnly = OnPostBack, OnlyPage, NoValidation, Replace }

    /// <summary>A contained applet, as its parent reaches it: its properties and rules by name.</summary>
    public class VisualDelegate
    {
        internal VisualDelegate(VisualApplet applet) { Applet = applet; }
        internal VisualApplet Applet { get; private set; }
    }

    public abstract class VisualApplet
    {
        protected const string APPLET = "APPLET";

        private readonly ComponentList m_CompList = new ComponentList();
        internal readonly Dictionary<string, string> TabContent = new Dictionary<string, string>();
        internal readonly Dictionary<string, string> TabState = new Dictionary<string, string>();
        internal readonly Dictionary<string, string> ContainerContent = new Dictionary<string, string>();
        internal VisualApplet Parent;
        /// <summary>The applets shown inside this one's view.</summary>
        internal readonly List<VisualApplet> Contained = new List<VisualApplet>();
        internal EventDelegate OnClose;
        /// <summary>What a closed child applet handed back, for OnClose to run with once this applet's view shows again.</summary>
        internal Func<Result> PendingClose;
        /// <summary>The arguments the caller started this applet with.</summary>
        internal object[] StartArguments = new object[0];
        internal string ViewTitle;
        /// <summary>Commands of a rule whose view changed: they act on the next view shown.</summary>
        internal readonly List<ICommand> PendingCommands = new List<ICommand>();
        /// <summary>Set as the applet's view comes back from a child applet.</summary>
        internal bool Returning;
        /// <summary>The form that the applet's view posted as the applet left it for another view (a child applet's).</summary>
        internal System.Collections.Specialized.NameValueCollection Left;
        /// <summary>The view as the applet left it: the views its containers held, its grids' rows, its controls' states.</summary>
        private Dictionary<string, string> m_LeftContainers;
        private Dictionary<string, object> m_LeftControls;

        /// <summary>Keeps the view as it is left for another view.</summary>
        internal void KeepView()
        {
            m_LeftContainers = new Dictionary<string, string>(ContainerContent);
            m_LeftControls = new Dictionary<string, object>();
            foreach (Control c in AllControls().Where(c => c.ID != null))
                if (c is Grid) m_LeftControls[c.UniqueID] = ((Grid)c).State;
                else if (c is System.Web.UI.WebControls.WebControl) m_LeftControls[c.UniqueID] = new[] { ((System.Web.UI.WebControls.WebControl)c).Enabled, c.Visible, c is EditBox && ((EditBox)c).Required, c is CheckBox && ((CheckBox)c).Checked };
        }

        /// <summary>Back from another view, the containers hold again the views they held as the view was left, their grids the rows they showed.</summary>
        internal void ShowContainersAsLeft()
        {
            object left;
            if (m_LeftContainers == null) return;
            foreach (var held in m_LeftContainers.OrderBy(h => h.Key.Length))
            {
                UserControlContainer ucc = AllControls().OfType<UserControlContainer>().FirstOrDefault(u => u.UniqueID == held.Key);
                string shown;
                if (ucc == null || (ContainerContent.TryGetValue(held.Key, out shown) && shown == held.Value)) continue;
                ucc.LoadContent(held.Value);
                foreach (Grid g in AllControls().OfType<Grid>().Where(g => g.UniqueID.StartsWith(ucc.UniqueID + "$")))
                    if (m_LeftControls.TryGetValue(g.UniqueID, out left)) g.State = (GridState)left;
            }
        }

        /// <summary>Back from another view, the controls are shown, enabled, required and ticked as they were.</summary>
        internal void ShowControlsAsLeft()
        {
            object left;
            foreach (System.Web.UI.WebControls.WebControl c in AllControls().OfType<System.Web.UI.WebControls.WebControl>().Where(c => c.ID != null).ToList())
            {
                bool[] state = m_LeftControls != null && m_LeftControls.TryGetValue(c.UniqueID, out left) ? left as bool[] : null;
                if (state == null) continue;
                c.Enabled = state[0];
                c.Visible = state[1];
                if (c is EditBox) ((EditBox)c).Required = state[2];
                if (c is CheckBox) ((CheckBox)c).Checked = state[3];
            }
        }

        protected VisualApplet()
        {
            VContext = new Context { CurrentUser = new User() };
            Width = 800;
            Height = 600;
        }

        public Context VContext { get; private set; }
        /// <summary>When the view's inputs are checked.</summary>
        public PageValidationMode PageValidationMode { get; set; }
        public Context Context { get { return VContext; } }
        public ComponentList CompList { get { return m_CompList; } }
        public User CurrentUser { get { return VContext.CurrentUser; } }
        public string PagePath { get { return "~/Water"; } }
        /// <summary>The view of an applet that names its own.</summary>
        protected virtual string PageUrl { get { return null; } }
        public string ViewPath { get; internal set; }
        public Welririx.UI.Web.Controls.Page Page { get; internal set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsNewWindow { get; set; }
        public bool IsClean { get; set; }

        #region Lifecycle
        protected virtual Result SetDefaultValues() { return Result.Success; }
        protected virtual Result InitialLoad() { return Result.Success; }
        public virtual Result InitView() { return Result.Success; }
        public Result InitView(string path) { return SetViewPage(path); }

        internal Result RunSetDefaultValues() { return SetDefaultValues(); }
        internal Result RunInitialLoad() { return InitialLoad(); }
        internal Result RunRetrieveStateSettings() { return RetrieveStateSettings(); }
        internal void RunSaveStateSettings() { SaveStateSettings(false); }

        #region State kept from one request of the applet's view to the next
        private readonly Dictionary<string, object> m_State = new Dictionary<string, object>();

        /// <summary>Takes back, as a postback starts, the values that SaveStateSettings kept.</summary>
        protected virtual Result RetrieveStateSettings() { return Result.Success; }
        /// <summary>Keeps, as a view is shown, what the applet needs on the next postback.</summary>
        protected virtual void SaveStateSettings(bool final) { }
        /// <summary>Drops the kept values as the applet closes.</summary>
        protected virtual void CleanUpStateSettings() { m_State.Clear(); }

        protected object GetStateValue(string name) { object v; return m_State.TryGetValue(name, out v) ? v : null; }
        protected T GetStateValue<T>(string name) { object v = GetStateValue(name); return v == null ? default(T) : (T)v; }
        protected void SaveStateValue(string name, object value) { m_State[name] = value; }
        protected void ClearStateValue(string name) { m_State.Remove(name); }
        #endregion

        /// <summary>Names the view that shows this applet; once shown, the browser is sent there.</summary>
        public Result SetViewPage(string path)
        {
            ViewPath = path;
            AppletManager.Navigate(this);
            return Result.Success;
        }

        public Result OpenWindow(string path, int width, int height)
        {
            Width = width;
            Height = height;
            return SetViewPage(path);
        }

        /// <summary>Shows a view over the current one until CloseModalView.</summary>
        public Result OpenModalWindow(string path, int width, int height, string title)
        {
            m_ModalReturn = ViewPath;
            SetViewTabTitle(title);
            return OpenWindow(path, width, height);
        }

        /// <summary>Back from the modal view to the one under it, then that rule; with no modal view open, the rule runs where it is.</summary>
        public Result CloseModalView(string rule, params object[] args)
        {
            CloseModalView();
            return Invoke(rule, args);
        }

        /// <summary>Back from the modal view to the one under it; with no modal view open, the applet closes, back to
        /// its caller's view, where the caller's close handler then runs with <paramref name="args"/>.</summary>
        public Result CloseModalView(bool accepted, params object[] args)
        {
            if (CloseModalView()) return Result.Success;
            CleanUpStateSettings();
            EventDelegate handler = OnClose;
            if (Parent != null && handler != null) Parent.PendingClose = () => handler(args ?? new object[0]);
            if (Parent != null) AppletManager.Return(Parent);
            else ReturnToHomePage();
            return Result.Success;
        }

        /// <summary>True while this applet was called to hand a value back to its caller.</summary>
        protected bool _IsModalWindow { get { return Parent != null && OnClose != null; } }

        public Result CloseModalView(params object[] args) { return CloseModalView(false, args); }

        private string m_ModalReturn;

        private bool CloseModalView()
        {
            if (m_ModalReturn == null) return false;
            string back = m_ModalReturn;
            m_ModalReturn = null;
            SetViewPage(back);
            return true;
        }

        public Result SetViewTabTitle(string title) { ViewTitle = title; return Result.Success; }

        /// <summary>Makes the tab <paramref name="tabId"/> current and loads the view at <paramref name="path"/> into it.</summary>
        internal Result LoadTab(string tabId, string path)
        {
            TabPage tab = FindControl(tabId) as TabPage;
            if (tab == null) return Result.Error("No tab " + tabId);
            TabPane pane = tab.Parent as TabPane;
            if (pane != null) pane.CurrentTab = tab.ID;
            return tab.LoadContent(path);
        }

        /// <summary>Shows the applet <paramref name="appletName"/> in the container <paramref name="containerId"/> of this applet's view,
        /// in place of the one shown there; InitViewEx gets the key, the container's id and <paramref name="args"/>.</summary>
        public Result ChangeContainerChild(string containerId, object key, string appletName, EventDelegate onClose, bool newWindow, object[] args)
        {
            Contained.RemoveAll(c => c.ContainerId == containerId);
            VisualApplet child = AppletManager.Create(appletName);
            child.Parent = this;
            child.OnClose = onClose;
            child.ContainerId = containerId;
            Contained.Add(child);
            List<object> all = new List<object> { key, containerId };
            all.AddRange(args ?? new object[0]);
            Result r = child.RunSetDefaultValues();
            if (r.IsSuccess) r += child.Invoke("InitViewEx", all.ToArray());
            if (r.IsSuccess && Page != null) r += child.Show(Page, true);
            return r;
        }

        internal string ContainerId;
        /// <summary>The control under which a contained applet's view is loaded.</summary>
        internal Control Root;

        /// <summary>Loads this contained applet's view into its container on the page (once a request); first time, InitialLoad.</summary>
        internal Result Show(Welririx.UI.Web.Controls.Page page, bool first)
        {
            Control container = Parent.AllControls().FirstOrDefault(c => c is UserControlContainer && (c.ID == ContainerId || c.ClientID == ContainerId || c.UniqueID == ContainerId));
            if (container == null || ViewPath == null) return Result.Success;
            container.Controls.Clear();
            Control view = page.LoadControl(ViewPath);
            view.ID = "child";
            container.Controls.Add(view);
            Page = page;
            Root = container;
            if (!first) return Result.Success;
            BindToControls();
            return RunInitialLoad();
        }



        /// <summary>Starts the applet as this one's child, InitView getting <paramref name="args"/>; a lone flag, as the module opens a
        /// create applet (CallChildApplet(name, handler, true)), opens it in a new window (IsNewWindow) from its first view.</summary>
        public Result CallChildApplet(string appletName, EventDelegate onClose, params object[] args)
        {
            VisualApplet child = AppletManager.Create(appletName);
            child.Parent = this;
            child.OnClose = onClose;
            if (args.Length == 1 && args[0] is bool) { child.IsNewWindow = (bool)args[0]; args = new object[0]; }
            return AppletManager.Start(child, args);
        }

        /// <summary>Closes this applet's view: back to the applet that called it, which gets <paramref name="values"/> where it asked; else home.</summary>
        public Result CloseView(bool ok, params object[] values)
        {
            if (!ok) OnClose = null;
            return CloseModalView(ok, values);
        }

        /// <summary>The applet contained in this one's view whose class is <paramref name="moniker"/>.</summary>
        public VisualDelegate FindChild(string moniker)
        {
            VisualApplet child = Contained.FirstOrDefault(c => c.GetType().FullName == moniker);
            return child == null ? null : new VisualDelegate(child);
        }

        public object GetDelegateProperty(VisualDelegate child, string name)
        {
            PropertyInfo p = child.Applet.GetType().GetProperty(name);
            return p == null ? null : p.GetValue(child.Applet, null);
        }

        /// <summary>Runs the rule <paramref name="rule"/> of a contained applet.</summary>
        public Result CallChildApplet(VisualDelegate child, string rule, params object[] args) { return child.Applet.Invoke(rule, args); }

        /// <summary>Opens a search of the components of <paramref name="moniker"/>; the chosen row (its <paramref name="field"/>) goes to <paramref name="onClose"/>.</summary>
        public Result OpenGenericSearchWindow(EventDelegate onClose, bool modal, bool single, string moniker, string field)
        {
            return CallChildApplet("Welririx.UI.Web.GenericSearchApplet", onClose, moniker, field);
        }

        public void ReturnToHomePage() { AppletManager.NavigateTo("~/Default.aspx"); }

        /// <summary>Set while the close handler of a child applet runs: the view was not submitted.</summary>
        private bool m_ChildClosing;

        /// <summary>Runs the close handler of the child applet that closed, now that this applet's view is live.</summary>
        internal Result RunPendingClose()
        {
            Func<Result> close = PendingClose;
            PendingClose = null;
            if (close == null) return Result.Success;
            m_ChildClosing = true;
            try { return close(); } finally { m_ChildClosing = false; }
        }

        public virtual Result DefaultCancelRule()
        {
            if (Parent != null) AppletManager.Return(Parent);
            else ReturnToHomePage();
            return Result.Success;
        }
        #endregion

        #region Components
        public IComponent NewComponent(string moniker) { return ComponentFactory.Create(moniker); }
        public IComponent NewComponent(string moniker, User user) { return ComponentFactory.Create(moniker); }
        public T NewComponent<T>() where T : class, IComponent { return ServerApplication.NewComponent<T>(); }

        /// <summary>The value at a bind path ("Component.Property"): the component's property of that name, else its value.</summary>
        public object GetComponentProperty(string bind)
        {
            Component comp; string prop;
            if (!Resolve(bind, out comp, out prop)) return null;
            PropertyInfo p = comp.GetType().GetProperty(prop, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p != null && p.GetIndexParameters().Length == 0 ? p.GetValue(comp, null) : comp[prop];
        }

        /// <summary>Copies components into the bound controls of the view, and a bound collection into its grid.</summary>
        internal void BindToControls()
        {
            foreach (Grid g in AllControls().OfType<Grid>().Where(g => !string.IsNullOrEmpty(g.Bind)))
            {
                System.Collections.IEnumerable items = GetComponentProperty(g.Bind) as System.Collections.IEnumerable;
                if (items == null) continue;
                g.State.ClearData();
                g.State.Bind = g.Bind;
                foreach (Component item in items)
                {
                    string row = g.AddRow(g.KeyField == null ? (object)item.Key : item[g.KeyField]);
                    foreach (GridColumn c in g.Columns) g.SetCellData(row, c.ID, item[c.Field ?? c.ID]);
                }
            }
            foreach (IBoundControl c in AllControls().OfType<IBoundControl>())
            {
                Component comp; string prop;
                if (Resolve(c.Bind, out comp, out prop))
                {
                    PropertyInfo e = EnumProperty(comp, prop);
                    object v = e != null ? e.GetValue(comp, null) : comp[prop];
                    c.BoundText = v == null ? "" : v is DateTime ? ((DateTime)v).ToShortDateString() : Convert.ToString(v);
                }
            }
        }

        /// <summary>Copies the posted values of the bound controls (those of <paramref name="form"/> where it is given) into their components.</summary>
        internal void UnbindFromControls(System.Collections.Specialized.NameValueCollection form = null)
        {
            if (Page == null) return;
            foreach (IBoundControl c in AllControls().OfType<IBoundControl>())
            {
                Component comp; string prop;
                if (c.IsInput && ((form ?? Page.Request.Form)[((Control)c).UniqueID] != null || c is CheckBox) && Resolve(c.Bind, out comp, out prop))
                {
                    string text = c.BoundText;
                    // An asset control and its type list hold keys: numbers.
                    bool key = c is AssetControl || ((Control)c).Parent is AssetControl;
                    PropertyInfo e = EnumProperty(comp, prop);
                    if (e != null && !string.IsNullOrEmpty(text)) e.SetValue(comp, Enum.Parse(e.PropertyType, text), null);
                    else comp[prop] = string.IsNullOrEmpty(text) ? null : key ? (object)Converter.CastToInt(text) : text;
                }
            }
        }

        /// <summary>The component's property <paramref name="prop"/> where it gives an enumeration: its controls show the value's name (as Converter.CastToString gives it).</summary>
        private static PropertyInfo EnumProperty(Component comp, string prop)
        {
            return comp.GetType().GetProperties().FirstOrDefault(p => string.Equals(p.Name, prop, StringComparison.OrdinalIgnoreCase) && p.PropertyType.IsEnum);
        }

        /// <summary>"Comp.Value", or "Comp.Child.Value" where Child is a property of the component that gives a component,
        /// or "Comp.Field.Code" where Field gives a code field (CodeRef): the value that keeps the code.</summary>
        internal bool Resolve(string bind, out Component comp, out string prop)
        {
            comp = null; prop = null;
            if (string.IsNullOrEmpty(bind) || bind.IndexOf('.') < 0) return false;
            string[] parts = bind.Split('.');
            comp = CompList.GetByID(parts[0]) as Component;
            for (int i = 1; comp != null && i < parts.Length - 1; i++)
            {
                PropertyInfo p = comp.GetType().GetProperty(parts[i]);
                object v = p == null ? null : p.GetValue(comp, null);
                CodeRef code = v as CodeRef;
                if (code != null && i == parts.Length - 2) { comp = code.m_Owner; prop = code.m_Name; return true; }
                comp = v as Component;
            }
            prop = parts[parts.Length - 1];
            return comp != null;
        }

        #endregion

        #region View
        internal IEnumerable<Control> AllControls()
        {
            if (Page == null) yield break;
            HashSet<Control> others = new HashSet<Control>(Contained.Where(a => a.Root != null).Select(a => a.Root));
            Stack<Control> stack = new Stack<Control>();
            stack.Push(Root ?? Page);
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                yield return c;
                if (others.Contains(c)) continue;
                for (int i = c.Controls.Count - 1; i >= 0; i--) stack.Push(c.Controls[i]);
            }
        }

        /// <summary>The control of that id or decorated name. "X_SearchEdit_ebID" names the text box of the platform's search edit
        /// inside the asset box X (here the box itself), and "SearchEdit_Y" the box Y of a search view.</summary>
        public Control FindControl(string id)
        {
            Control found = AllControls().FirstOrDefault(c => c.ID == id) ?? AllControls().FirstOrDefault(c => c.UniqueID == id);
            int edit = found == null && id != null ? id.IndexOf("SearchEdit_") : -1;
            if (edit < 0) return found;
            return FindControl(edit > 0 ? id.Substring(0, edit).TrimEnd('_') : id.Substring("SearchEdit_".Length));
        }

        public T FindControl<T>(string id) where T : Control { return FindControl(id) as T; }

        /// <summary>The control of that id or decorated name, else the first whose decorated name contains <paramref name="name"/>.</summary>
        private Control FindContaining(string name) { return FindControl(name) ?? AllControls().FirstOrDefault(c => c.ID != null && c.UniqueID.Contains(name)); }

        /// <summary>Sets the text or value of a control whose name contains <paramref name="name"/>.</summary>

        internal static Result SetValue(Control c, object value)
        {
            IBoundControl b = c as IBoundControl;
            if (b != null) b.BoundText = Convert.ToString(value);
            else if (c is System.Web.UI.ITextControl) ((System.Web.UI.ITextControl)c).Text = Convert.ToString(value);
            return Result.Success;
        }

        /// <summary>Sets a property (checked, enabled, Visible, Required...) of the control whose name contains <paramref name="name"/>.</summary>
        public Result SetControlAttribute(string name, string attribute, object value)
        {
            Control c = FindContaining(name);
            if (c != null) new CmdSetControlAttribute(c.UniqueID, attribute, value).Execute(Page);
            return Result.Success;
        }

        public Result SetControlAttributeContaining(string name, string attribute, object value) { return SetControlAttribute(name, attribute, value); }

        public T GetControlValContaining<T>(string name)
        {
            object v = ValueOf(FindContaining(name));
            return v == null ? default(T) : (T)Convert.ChangeType(v, typeof(T));
        }

        public string GetDecoratedName(string id)
        {
            Control c = FindControl(id);
            return c == null ? null : c.UniqueID;
        }

        public object GetControlValue(string name) { return ValueOf(FindControl(name)); }

        /// <summary>Shows a value in the control whose name contains <paramref name="name"/>.</summary>
        public Result SetControlValueContaining(string name, object value)
        {
            Control c = name == null ? null : AllControls().FirstOrDefault(x => x.ID != null && x.UniqueID.Contains(name));
            int row = -1; string column = null; Grid g = c == null ? GridOfCell(name, out row, out column) : null;
            return g != null ? g.State.SetCellData(row.ToString(), column, value) : SetControlValue(c, value);
        }

        /// <summary>The grid with the editable cell that <paramref name="name"/> names (Grid$Column$row), and the cell's row and column.</summary>
        private Grid GridOfCell(string name, out int row, out string column)
        {
            row = -1; column = null;
            foreach (Grid g in AllControls().OfType<Grid>()) if ((row = g.CellOf(name, out column)) >= 0) return g;
            return null;
        }

        /// <summary>Shows a value in the control <paramref name="name"/> (its id or decorated name).</summary>
        public Result SetControlValue(string name, object value) { return SetControlValue(name == null ? null : FindControl(name), value); }

        /// <summary>Shows the value now and again as the view renders, over the bound value; the component keeps its own until the form posts.</summary>
        private Result SetControlValue(Control c, object value)
        {
            SetValue(c, value);
            if (c != null && Page != null) Page.AddCommand(new CmdSetControlValue(c.UniqueID, value));
            return Result.Success;
        }

        public object GetControlValContaining(string name) { return GetControlValueContaining(name); }

        /// <summary>Enables or disables the control <paramref name="id"/> of the view.</summary>
        public Result EnableControl(string id, bool enabled)
        {
            System.Web.UI.WebControls.WebControl c = FindControl(id) as System.Web.UI.WebControls.WebControl;
            if (c == null) return Result.Error("No control " + id);
            c.Enabled = enabled;
            return Result.Success;
        }

        /// <summary>Loads the .ascx <paramref name="path"/> into the container <paramref name="containerId"/> of the view, in place of what it held.</summary>
        public Result SwapView(string containerId, string path)
        {
            UserControlContainer ucc = FindControl(containerId) as UserControlContainer;
            if (ucc == null) return Result.Error("No container " + containerId);
            return ucc.LoadContent(path);
        }

        internal Dictionary<string, object> ControlValueMap()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (Control c in AllControls().Where(x => x.ID != null)) values[c.UniqueID] = ValueOf(c);
            return values;
        }

        /// <summary>The value of the first control with a value whose decorated name contains <paramref name="name"/>, else of the grid cell it names.</summary>
        public object GetControlValueContaining(string name)
        {
            object value = AllControls().Where(c => c.ID != null && c.UniqueID.Contains(name)).Select(ValueOf).FirstOrDefault(v => v != null);
            int row = -1; string column = null; Grid g = value == null ? GridOfCell(name, out row, out column) : null;
            return g == null ? value : g.State.CellAt(row, column);
        }

        public T GetControlValueContaining<T>(string name)
        {
            object v = GetControlValueContaining(name);
            return v == null ? default(T) : (T)Convert.ChangeType(v, typeof(T));
        }

        private static object ValueOf(Control c)
        {
            if (c is Grid) return ((Grid)c).State;
            if (c is IBoundControl) return ((IBoundControl)c).BoundText;
            return null;
        }

        /// <summary>Checks the inputs of the applets contained in this one's view.</summary>
        /// <summary>Shows the components of the applets contained in this one's view in their controls.</summary>
        public Result ToChildApplets()
        {
            foreach (VisualApplet child in Contained) child.BindToControls();
            return Result.Success;
        }

        /// <summary>Set where the components changed for the view: the view shows the components as it renders, every time.</summary>
        public bool PerformToWindow { get; set; }

        public Result ValidateChildApplets()
        {
            Result r = Result.Success;
            foreach (VisualApplet child in Contained)
                if (child is ContainedVisualApplet) r += ((ContainedVisualApplet)child).OnValidate();
                else if (!child.ValidatePageControls()) r += new Result(ResultSeverity.Warning, child.GetType().Name);
            return r;
        }

        /// <summary>Checks that every required input of the view has a value (but back from a child applet, as nothing was submitted).</summary>
        public bool ValidatePageControls()
        {
            bool ok = true;
            foreach (EditBox e in AllControls().OfType<EditBox>())
                if (e.Required && !m_ChildClosing && e.Visible && e.Text.Trim().Length == 0)
                {
                    string msg = "Required";
                    LoadLocalString(ref msg, "Required");
                    SetValidationMessage(e.ID, msg);
                    ok = false;
                }
            foreach (AssetControl a in AllControls().OfType<AssetControl>())
                if (a.Visible && a.Text.Trim().Length > 0 && a.AssetKey == null)
                {
                    string msg = "No such asset";
                    LoadLocalString(ref msg, "NoSuchAsset");
                    SetValidationMessage(a.ID, msg);
                    ok = false;
                }
            return ok;
        }

        public Result LoadUOMDropDownBox(string controlId, string uomType)
        {
            DropDownBox ddb = FindControl(controlId) as DropDownBox;
            if (ddb == null) return Result.Success;
            ddb.Items.Clear();
            ddb.Items.Add("");
            foreach (System.Data.DataRow r in Database.Query("SELECT Code, Description FROM ASSETMANAGEMENT.UOM WHERE UOMType = @t ORDER BY Code",
                new Dictionary<string, object> { { "t", uomType } }).Rows)
                ddb.Items.Add(new System.Web.UI.WebControls.ListItem(Convert.ToString(r["Description"]), Convert.ToString(r["Code"])));
            return Result.Success;
        }
        #endregion

        #region Messages and strings
        public Result OpenMessageBox(string message) { AppletManager.Messages.Add(new KeyValuePair<string, string>(null, message)); return Result.Success; }
        public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type) { return OpenMessageBox(message); }
        public static Result OpenMessageBox(string title, string message, Welririx.UI.Web.Controls.Page page) { return page.Applet.OpenMessageBox(message); }
        public void OpenErrorBox(Exception e) { OpenMessageBox("Error: " + e.Message); }
        public Result SetValidationMessage(string controlId, string message) { AppletManager.Messages.Add(new KeyValuePair<string, string>(controlId, message)); return Result.Success; }

        /// <summary>The string of that key, with {0}, {1}... filled from <paramref name="args"/>.</summary>
        public Result LoadLocalString(ref string text, string key, string[] args)
        {
            Result r = LoadLocalString(ref text, key);
            if (args != null && args.Length > 0) text = string.Format(text, args);
            return r;
        }

        public Result LoadLocalString(ref string text, string key)
        {
            string s = LocalString(key);
            if (s != null) text = s;
            return Result.Success;
        }

        public string GetLocalString(string key) { return LocalString(key) ?? key; }
        public string LoadLocalString(string key) { return GetLocalString(key); }

        private string LocalString(string key)
        {
            string file = HttpContext.Current == null ? null : HttpContext.Current.Server.MapPath(PagePath + "/App_Data/strings.xml");
            if (file == null || !File.Exists(file)) return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
                if (e.GetAttribute("key") == key) return e.InnerText;
            return null;
        }
        #endregion

        /// <summary>Runs a public rule of this applet by name with the arguments given, matched by reflection.</summary>
        internal Result Invoke(string rule, object[] args)
        {
            MethodInfo m = AppletManager.Match(GetType(), rule, args ?? new object[0]);
            if (m == null) return Result.Error("No rule " + rule + " on " + GetType().Name);
            object[] call = AppletManager.Arguments(m, args ?? new object[0]);
            try { return m.Invoke(this, call) as Result ?? Result.Success; }
            catch (TargetInvocationException e) { OpenErrorBox(e.InnerException); return Result.Error(e.InnerException.Message); }
        }
    }

    /// <summary>Shows one asset; next and previous browse the assets of its type.</summary>
    public abstract class InfoViewerApplet : VisualApplet
    {
        protected int m_AssetKey;
        protected string m_Asset;

        protected void InitInfoViewer(object objKey, string asset)
        {
            m_AssetKey = Converter.CastToInt(objKey);
            m_Asset = asset;
        }

        protected Component Asset { get { return CompList.GetByID(m_Asset) as Component; } }

        public virtual Result InfoNextButtonClicked(object val, bool windowClosed) { return Browse(">", "ASC"); }
        public virtual Result InfoPreviousButtonClicked(object val, bool windowClosed) { return Browse("<", "DESC"); }

        private Result Browse(string op, string order)
        {
            Component a = Asset;
            System.Data.DataTable t = Database.Query(string.Format("SELECT AssetKey FROM ASSETMANAGEMENT.Asset WHERE Moniker = @m AND AssetKey {0} @k ORDER BY AssetKey {1} LIMIT 1", op, order),
                new Dictionary<string, object> { { "m", a.Moniker }, { "k", a.Key } });
            if (t.Rows.Count == 0) { OpenMessageBox("No more assets."); return Result.Success; }
            a.Values.Clear();
            a.Key = m_AssetKey = Converter.CastToInt(t.Rows[0][0]);
            return a.LoadByKey();
        }
    }

    /// <summary>Who contains a contained applet: the id and class name of its parent applet.</summary>
    public class AppletDelegate
    {
        internal AppletDelegate(VisualApplet applet) { AppletID = applet.VContext.InstanceId; Moniker = applet.GetType().FullName; }
        public int AppletID { get; private set; }
        public string Moniker { get; private set; }
    }

    /// <summary>An applet shown inside a container of another applet's view (ChangeContainerChild).</summary>
    public abstract class ContainedVisualApplet : VisualApplet
    {
        public AppletDelegate ParentDelegate { get { return Parent == null ? null : new AppletDelegate(Parent); } }

        public Result InitViewEx(object key, UserControlContainer ucc) { return InitViewEx(key, ucc.ID); }

        public Result InitViewEx(object key, string id)
        {
            ContainerId = id;
            ViewPath = PageUrl;
            return Result.Success;
        }

        /// <summary>Checks the inputs of this applet's view; the containing applet's ValidateChildApplets calls it.</summary>
        public virtual Result OnValidate()
        {
            return ValidatePageControls() ? Result.Success : new Result(ResultSeverity.Warning, GetType().Name);
        }

        /// <summary>Sets a value of another applet's component: "[appletId,class]Comp.Child.Value".</summary>
        public Result SetComponentProperty(string path, object value)
        {
            int close = path.IndexOf(']');
            string[] head = path.Substring(1, close - 1).Split(',');
            VisualApplet target = AppletManager.Get(head[0]);
            Welririx.Core.Business.Component comp; string prop;
            if (target == null || !target.Resolve(path.Substring(close + 1), out comp, out prop)) return Result.Error("No component at " + path);
            comp[prop] = value;
            return Result.Success;
        }
    }

    /// <summary>Creates applets, keeps them in the session, and tells the page where to go next.</summary>
    public static class AppletManager
    {
        private const string NavKey = "wx.nav";

        private static Dictionary<int, VisualApplet> Applets
        {
            get
            {
                var s = HttpContext.Current.Session;
                var d = s["wx.applets"] as Dictionary<int, VisualApplet>;
                if (d == null) s["wx.applets"] = d = new Dictionary<int, VisualApplet>();
                return d;
            }
        }

        internal static List<KeyValuePair<string, string>> Messages
        {
            get
            {
                var s = HttpContext.Current.Session;
                var l = s["wx.messages"] as List<KeyValuePair<string, string>>;
                if (l == null) s["wx.messages"] = l = new List<KeyValuePair<string, string>>();
                return l;
            }
        }

        public static VisualApplet Get(string id)
        {
            int i; VisualApplet a;
            return int.TryParse(id, out i) && Applets.TryGetValue(i, out a) ? a : null;
        }

        public static VisualApplet Create(string className)
        {
            Type t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className, false)).FirstOrDefault(x => x != null);
            if (t == null || !typeof(VisualApplet).IsAssignableFrom(t)) throw new ArgumentException("No applet " + className);
            VisualApplet applet = (VisualApplet)Activator.CreateInstance(t);
            var applets = Applets;
            applet.VContext.InstanceId = applets.Count == 0 ? 1 : applets.Keys.Max() + 1;
            applets[applet.VContext.InstanceId] = applet;
            return applet;
        }

        /// <summary>SetDefaultValues once, then InitView with the caller's arguments.</summary>
        public static Result Start(VisualApplet applet, object[] args)
        {
            applet.StartArguments = args;
            Result r = applet.RunSetDefaultValues();
            if (r.IsSuccess) r += applet.Invoke("InitView", args);
            if (applet.ViewPath != null) Navigate(applet);
            return r;
        }

        public static string UrlOf(VisualApplet applet)
        {
            if (applet.ViewPath == null) return VirtualPathUtility.ToAbsolute("~/Default.aspx");
            string path = applet.ViewPath.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase) ? applet.ViewPath : "~/AppletHost.aspx";
            return VirtualPathUtility.ToAbsolute(path) + "?AppletId=" + applet.VContext.InstanceId;
        }

        internal static void Navigate(VisualApplet applet)
        {
            HttpContext.Current.Items[NavKey] = applet;
        }

        /// <summary>Back to the view that <paramref name="applet"/> showed before its child applet.</summary>
        internal static void Return(VisualApplet applet) { applet.Returning = true; Navigate(applet); }

        internal static void NavigateTo(string url) { HttpContext.Current.Items[NavKey] = url; }

        /// <summary>The address the browser must go to after this request, if the view changed.</summary>
        internal static string PendingUrl(Welririx.UI.Web.Controls.Page page)
        {
            object nav = HttpContext.Current.Items[NavKey];
            VisualApplet a = nav as VisualApplet;
            if (a != null)
                return a == page.Applet && string.Equals(a.ViewPath, page.ViewPath, StringComparison.OrdinalIgnoreCase) ? null : UrlOf(a);
            return nav == null ? null : VirtualPathUtility.ToAbsolute((string)nav);
        }

        internal static MethodInfo Match(Type type, string name, object[] args)
        {
            var candidates = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == name).ToList();
            return candidates.FirstOrDefault(m => Fits(m, args, true)) ?? candidates.FirstOrDefault(m => Fits(m, args, false))
                ?? candidates.FirstOrDefault(m => IsParams(m))
                ?? candidates.Where(m => m.GetParameters().Length < args.Length && Fits(m, args.Take(m.GetParameters().Length).ToArray(), false))
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault()
                ?? candidates.OrderBy(m => Math.Abs(m.GetParameters().Length - args.Length)).FirstOrDefault();
        }

        private static bool IsParams(MethodInfo m)
        {
            var p = m.GetParameters();
            return p.Length == 1 && p[0].GetCustomAttributes(typeof(ParamArrayAttribute), false).Length > 0;
        }

        private static bool Fits(MethodInfo m, object[] args, bool exact)
        {
            var p = m.GetParameters();
            if (p.Length != args.Length || IsParams(m)) return false;
            for (int i = 0; i < p.Length; i++)
            {
                if (args[i] == null) continue;
                if (exact ? p[i].ParameterType != args[i].GetType() : !p[i].ParameterType.IsInstanceOfType(args[i])) return false;
            }
            return true;
        }

        internal static object[] Arguments(MethodInfo m, object[] args)
        {
            var p = m.GetParameters();
            if (IsParams(m)) return new object[] { args };
            object[] call = new object[p.Length];
            for (int i = 0; i < p.Length; i++)
            {
                Type t = p[i].ParameterType;
                object a = i < args.Length ? args[i] : null;
                call[i] = a == null ? (t.IsValueType ? Activator.CreateInstance(t) : null)
                    : t.IsInstanceOfType(a) ? a : Convert.ChangeType(a, t);
            }
            return call;
        }
    }
}
