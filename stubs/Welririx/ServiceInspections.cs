// Stand-in for the Welririx platform's service-inspection base (Welririx.AssetManagement): the inspection
// component and the base applets that create, look up and update an asset's inspections, record their
// observations, pick observations, severities and component types, and show an inspection type's instructions,
// each with the monikers, applet names and views that the module's subclasses give it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement
{
    /// <summary>An inspection of an asset; its number is unique across asset types:
    /// ASSETMANAGEMENT.ServiceInspectionRegister lists every inspection with its asset type and update applet.</summary>
    public class ServiceInspection : Component
    {
        public override string KeyName { get { return "InspectionNumber"; } }
        public int InspectionNumber { get { return Key; } set { Key = value; } }

        public Result AddInspection(int assetType, string updateApplet)
        {
            lock (Database.Lock)
            {
                Database.Execute("INSERT INTO ASSETMANAGEMENT.ServiceInspectionRegister (AssetType, Moniker, UpdateApplet) VALUES (@t, @m, @a)",
                    new Dictionary<string, object> { { "t", assetType }, { "m", Moniker }, { "a", updateApplet } });
                InspectionNumber = Converter.CastToInt(Database.Query("SELECT last_insert_rowid()", null).Rows[0][0]);
                return Add();
            }
        }

        public override Result Delete()
        {
            Result r = base.Delete();
            if (r.IsSuccess && !r.IsNoDataFound)
                Database.Execute("DELETE FROM ASSETMANAGEMENT.ServiceInspectionRegister WHERE InspectionNumber = @n",
                    new Dictionary<string, object> { { "n", InspectionNumber } });
            // Its observations (<P>ServiceInspectionObservation), index rows (<P>IndexHistory) and resource usage go with it.
            if (r.IsSuccess && !r.IsNoDataFound)
                foreach (string m in new[] { Moniker + "Observation", Moniker.Replace("ServiceInspection", "IndexHistory"), "Welririx.AssetManagement.ResourceUsage" })
                    foreach (Component c in InspectionTypeParts.Load((ComponentCollection)ComponentFactory.Create(m + "Collection"), "InspectionNumber", InspectionNumber)) c.Delete();
            return r;
        }
    }

    /// <summary>What the inspection applets share: paths of components, messages from the module's strings, dates, grids.</summary>
    internal static class Inspections
    {
        /// <summary>True where the value at the condition's path (its Field, "Moniker.Property.ChildProperty...") equals its value.</summary>
        public static bool Matches(IDOperativeByCommonID op, Component item, IDictionary<string, string> children)
        {
            object v = Resolve(item, op.Field, children);
            return v != null && string.Equals(Convert.ToString(v).Trim(), Convert.ToString(op.Value).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The value at a path of a component: a property that keeps a child's key leads into that child
        /// (of the moniker <paramref name="children"/> names for it); "X.X" is the key of the child that X keeps.</summary>
        public static object Resolve(Component item, string path, IDictionary<string, string> children)
        {
            string[] names = path.Split('.');
            Component c = item;
            for (int i = 1; i < names.Length; i++)
            {
                object v = c[names[i]];
                if (i == names.Length - 1 || (i == names.Length - 2 && names[i + 1] == names[i])) return v;
                string moniker;
                if (v == null || children == null || !children.TryGetValue(names[i], out moniker)) return null;
                c = (Component)ComponentFactory.Create(moniker);
                c.Key = Converter.CastToInt(v);
                Result r = c.LoadByKey();
                if (r.IsNoDataFound || !r.IsSuccess) return null;
            }
            return null;
        }

        public static readonly string[] DateFields = { "ScheduledDate", "StartDate", "CompletedDate", "ExpireDate" };

        public static string Text(VisualApplet applet, string key, string text)
        {
            applet.LoadLocalString(ref text, key);
            return text;
        }

        /// <summary>Stores the inspection's dates as yyyy-MM-dd; false, with a message at the control, where one isn't a date.</summary>
        public static bool CheckDates(VisualApplet applet, Component insp)
        {
            bool ok = true;
            foreach (string f in DateFields)
            {
                string s = insp.GetString(f);
                if (string.IsNullOrEmpty(s)) continue;
                DateTime d;
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) insp[f] = d.ToString("yyyy-MM-dd");
                else
                {
                    Control c = applet.AllControls().OfType<IBoundControl>().Cast<Control>().FirstOrDefault(x => ((IBoundControl)x).Bind == "ServiceInsp." + f);
                    applet.SetValidationMessage(c == null ? f : c.ID, Text(applet, "NotADate", "Not a date."));
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>One row a component, the cells by each column's Field (a path of the component).</summary>
        public static void Fill(Grid grid, IEnumerable<Component> items, IDictionary<string, string> children)
        {
            if (grid == null) return;
            grid.State.ClearData();
            foreach (Component item in items)
            {
                string row = grid.AddRow(item.Key);
                foreach (GridColumn c in grid.Columns)
                {
                    string field = c.Field ?? c.ID;
                    grid.SetCellData(row, c.ID, field.Contains(".") ? Resolve(item, "." + field, children) : item[field]);
                }
            }
        }

        public static List<Component> Load(VisualApplet applet, string moniker, string name, object value)
        {
            ComponentCollection items = (ComponentCollection)applet.NewComponent(moniker + "Collection");
            if (name != null) items[name] = value;
            items.Load();
            return items.Cast<Component>().ToList();
        }
    }

    /// <summary>Creates an inspection: the asset (by unit id, of the subclass's asset type), the inspection type
    /// (by its ID), dates and crew; stores it with the type's indexes and opens it in the update applet.</summary>
    public abstract class AssetCreateServiceInspApplet : VisualApplet
    {
        protected abstract string m_PAGE_CREATESERVINSP { get; }
        protected abstract string m_PAGE_CREATESERVINSPNAME { get; }
        protected abstract string m_ASSETNAME { get; }
        protected abstract string m_ASSETTYPE { get; }
        protected abstract string m_InspTypeAccessGroupPath { get; }
        protected abstract string m_MON_SERVINSPTYPE { get; }
        protected abstract string m_MON_SERVINSPTYPEDETAIL { get; }
        protected abstract string m_MON_SERVINSP { get; }
        protected abstract string m_MON_INDXHIST { get; }
        protected abstract string m_MON_SERVINSPTYPEINDX { get; }
        protected abstract string m_MON_SERVINSPTYPEOBS { get; }
        protected abstract string m_MON_SERVINSPTYPESEV { get; }
        protected abstract string m_MON_SERVINSPOBS { get; }
        protected abstract string m_MON_SAMPLEUNIT { get; }
        protected abstract string m_APP_INFOVIEWER { get; }
        protected abstract string m_APP_INFOBUTTON { get; }
        protected abstract string m_APP_SEVERSEARCH { get; }
        protected abstract string m_APP_OBSSEARCH { get; }
        protected abstract string m_APP_COMPTYPESEARCH { get; }

        private Component Insp { get { return (Component)CompList.GetByID("ServiceInsp"); } }
        private Component InspType { get { return (Component)CompList.GetByID("ServiceInspType"); } }

        public override Result InitView() { return SetViewPage(m_PAGE_CREATESERVINSP); }

        /// <summary>From an asset's info viewer: the inspection is of that asset.</summary>
        public Result InitView(object assetKey)
        {
            DataTable t = Database.Query("SELECT ID FROM ASSETMANAGEMENT.Asset WHERE AssetKey = @k", new Dictionary<string, object> { { "k", Converter.CastToInt(assetKey) } });
            if (t.Rows.Count > 0) { Insp["AssetKey"] = Converter.CastToInt(assetKey); Insp["AssetID"] = t.Rows[0][0]; }
            return InitView();
        }

        protected override Result InitialLoad()
        {
            LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
            LoadUOMDropDownBox("ddbWidthUOM", "LENGTH");
            return Result.Success;
        }

        /// <summary>The asset type whose moniker's name is m_ASSETTYPE ("waternode" for ...Water.WaterNode), else begins with it
        /// ("waterbackflow" for ...Water.WaterBackflowPreventer).</summary>
        private DataRow AssetTypeRow()
        {
            var rows = Database.Query("SELECT AssetType, Moniker FROM ASSETMANAGEMENT.AssetType", null).Rows.Cast<DataRow>()
                .Select(r => new { Row = r, Name = Convert.ToString(r["Moniker"]).Split('.').Last() }).ToList();
            var match = rows.FirstOrDefault(r => r.Name.Equals(m_ASSETTYPE, StringComparison.OrdinalIgnoreCase))
                ?? rows.FirstOrDefault(r => r.Name.StartsWith(m_ASSETTYPE, StringComparison.OrdinalIgnoreCase));
            return match == null ? null : match.Row;
        }

        /// <summary>Loads the inspection type of this asset type whose code the view names; a message at its control where there is none.</summary>
        private bool LoadInspType(DataRow assetType)
        {
            string code = (Insp.GetString("InspectionTypeCode") ?? "").Trim();
            Component found = assetType == null ? null : Inspections.Load(this, m_MON_SERVINSPTYPE, "AssetType", assetType["AssetType"])
                .FirstOrDefault(t => code.Equals(t.GetString("Code"), StringComparison.OrdinalIgnoreCase));
            InspType.Values.Clear();
            if (found == null)
            {
                SetValidationMessage("inspTypeEditBox", string.Format(Inspections.Text(this, "NoInspType", "There is no inspection type {0}."), code));
                return false;
            }
            foreach (var v in found.Values) InspType[v.Key] = v.Value;
            return true;
        }

        public Result CreateServiceInspRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            DataRow type = AssetTypeRow();
            // The asset control gives the unit id typed and the asset it found; the asset must be of this applet's asset type:
            // the one found where it is, else this type's asset with the unit id typed.
            AssetControl control = FindControl("ACAsset") as AssetControl;
            string assetId = control == null ? Insp.GetString("AssetID").Trim() : control.Text.Trim();
            Dictionary<string, object> parms = new Dictionary<string, object> { { "k", Insp.GetInt("AssetKey") }, { "id", assetId }, { "m", type == null ? null : type["Moniker"] } };
            DataTable asset = Database.Query("SELECT AssetKey FROM ASSETMANAGEMENT.Asset WHERE AssetKey = @k AND Moniker = @m", parms);
            if (asset.Rows.Count == 0) asset = Database.Query("SELECT AssetKey FROM ASSETMANAGEMENT.Asset WHERE ID = @id AND Moniker = @m ORDER BY AssetKey", parms);
            bool ok = true;
            if (asset.Rows.Count == 0)
            {
                SetValidationMessage("ACAsset", string.Format(Inspections.Text(this, "NoAsset", "There is no {0} with the unit ID {1}."), m_ASSETNAME, assetId));
                ok = false;
            }
            ok &= LoadInspType(type);
            ok &= Inspections.CheckDates(this, Insp);
            if (!ok) return Result.Success;

            ServiceInspection insp = (ServiceInspection)Insp;
            insp["AssetID"] = assetId;
            insp["AssetKey"] = Converter.CastToInt(asset.Rows[0][0]);
            insp["InspectionType"] = InspType.Key;
            insp["InspectionTypeCode"] = InspType["Code"];
            Result r = insp.AddInspection(Converter.CastToInt(type["AssetType"]), m_APP_INFOVIEWER);
            // The inspection records a value for each index its type defines.
            foreach (Component index in Inspections.Load(this, m_MON_SERVINSPTYPEINDX, "InspectionType", InspType.Key))
            {
                IComponent history = NewComponent(m_MON_INDXHIST);
                foreach (var v in index.Values.Where(v => !v.Key.Equals(index.KeyName, StringComparison.OrdinalIgnoreCase))) history[v.Key] = v.Value;
                history["TypeIndexKey"] = index.Key;
                history["InspectionNumber"] = insp.InspectionNumber;
                r += history.Add();
            }
            if (!r.IsSuccess) return r;
            OpenMessageBox(string.Format(Inspections.Text(this, "InspectionAdded", "Inspection {0} was added."), insp.InspectionNumber));
            return CallChildApplet(m_APP_INFOVIEWER, null, insp.InspectionNumber);
        }

        public Result OpenInstructionRule()
        {
            if (!LoadInspType(AssetTypeRow())) return Result.Success;
            return CallChildApplet(m_APP_INFOBUTTON, null, InspType.Key);
        }
    }

    /// <summary>Searches the inspections of the subclass's asset type by number, type, asset and date ranges; a row opens one.</summary>
    public abstract class LookupServiceInspApplet : VisualApplet
    {
        protected abstract override string PageUrl { get; }
        protected abstract int m_AssetType { get; }
        protected abstract Result DeleteInspection(int InspKey);

        public override Result InitView() { return SetViewPage(PageUrl); }

        private string Input(string id)
        {
            EditBox e = FindControl(id) as EditBox;
            return e == null ? "" : e.Text.Trim();
        }

        private static bool Contains(Component c, string name, string text)
        {
            return text.Length == 0 || (c.GetString(name) ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private bool InRange(Component c, string name, string from, string to)
        {
            DateTime d, f, t;
            if (Input(from).Length == 0 && Input(to).Length == 0) return true;
            if (!DateTime.TryParse(c.GetString(name), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return false;
            return (!DateTime.TryParse(Input(from), CultureInfo.InvariantCulture, DateTimeStyles.None, out f) || d >= f)
                && (!DateTime.TryParse(Input(to), CultureInfo.InvariantCulture, DateTimeStyles.None, out t) || d <= t);
        }

        public Result PerformSearch()
        {
            List<Component> found = new List<Component>();
            foreach (DataRow row in Database.Query("SELECT InspectionNumber, Moniker FROM ASSETMANAGEMENT.ServiceInspectionRegister WHERE AssetType = @t ORDER BY InspectionNumber",
                new Dictionary<string, object> { { "t", m_AssetType } }).Rows)
            {
                Component insp = (Component)NewComponent(Convert.ToString(row["Moniker"]));
                insp.Key = Converter.CastToInt(row["InspectionNumber"]);
                Result r = insp.LoadByKey();
                if (r.IsNoDataFound || !r.IsSuccess) continue;
                if ((Input("ebInspNum").Length == 0 || Input("ebInspNum") == Convert.ToString(insp.Key))
                    && Contains(insp, "InspectionTypeCode", Input("inspTypeEditBox")) && Contains(insp, "AssetID", Input("acAsset"))
                    && InRange(insp, "ScheduledDate", "ebSchedDateFrom", "ebSchedDateTo") && InRange(insp, "CompletedDate", "ebCompDateFrom", "ebCompDateTo"))
                    found.Add(insp);
            }
            Inspections.Fill(FindControl("gLookupInsp") as Grid, found, null);
            if (found.Count == 0) OpenMessageBox(Inspections.Text(this, "NoInspections", "No matching inspections."));
            return Result.Success;
        }

        public Result OpenInspection(params object[] keys)
        {
            DataTable t = Database.Query("SELECT UpdateApplet FROM ASSETMANAGEMENT.ServiceInspectionRegister WHERE InspectionNumber = @n",
                new Dictionary<string, object> { { "n", Converter.CastToInt(keys[0]) } });
            if (t.Rows.Count == 0) return Result.Error("No inspection " + keys[0]);
            return CallChildApplet(Convert.ToString(t.Rows[0][0]), null, Converter.CastToInt(keys[0]));
        }

        /// <summary>Deletes the inspection whose number the view names.</summary>
        public Result DeleteInspectionRule()
        {
            int n = Converter.CastToInt(Input("ebInspNum"));
            Result r = n > 0 ? DeleteInspection(n) : Result.NoDataFound;
            if (!r.IsSuccess) return r;
            if (r.IsNoDataFound) SetValidationMessage("ebInspNum", string.Format(Inspections.Text(this, "NoInspection", "There is no inspection {0}."), Input("ebInspNum")));
            else OpenMessageBox(string.Format(Inspections.Text(this, "InspectionDeleted", "Inspection {0} was deleted."), n));
            return Result.Success;
        }
    }

    /// <summary>Shows one inspection with its tabs; update saves it; observations, instructions and resource usage hang off it.</summary>
    public abstract class AssetUpdateServiceInspApplet : VisualApplet
    {
        protected abstract override string PageUrl { get; }
        protected abstract string m_PAGE_UPDATESERVINSPNAME { get; }
        protected abstract string m_InspTypeAccessGroupPath { get; }
        protected abstract string m_MON_INDXHIST { get; }
        protected abstract string m_MON_SERVINSPTYPEINDX { get; }
        protected abstract string m_MON_SERVINSPTYPEDETAIL { get; }
        protected abstract string m_APP_CREATEOBS { get; }
        protected abstract string m_APP_INFOBUTTON { get; }

        private Component Insp { get { return (Component)CompList.GetByID("ServiceInsp"); } }
        private Component InspType { get { return (Component)CompList.GetByID("ServiceInspType"); } }

        public Result InitView(object inspectionNumber)
        {
            Insp.Key = Converter.CastToInt(inspectionNumber);
            Result r = Insp.LoadByKey();
            if (r.IsNoDataFound) return Result.Error(string.Format(Inspections.Text(this, "NoInspection", "There is no inspection {0}."), inspectionNumber));
            InspType.Key = Insp.GetInt("InspectionType");
            r += InspType.LoadByKey();
            return r.IsSuccess ? SetViewPage(PageUrl) : r;
        }

        /// <summary>The view opens on its first tab.</summary>
        protected override Result InitialLoad()
        {
            LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
            LoadUOMDropDownBox("ddbWidthUOM", "LENGTH");
            TabPage first = AllControls().OfType<TabPage>().FirstOrDefault();
            return first != null && first.Method != null ? Invoke(first.Method, new object[] { first.ID }) : RefreshGrids();
        }

        public Result FillTab(string sourceId, string tabId, string path)
        {
            Result r = LoadTab(tabId, path);
            return r.IsSuccess ? r + RefreshGrids() : r;
        }

        /// <summary>Fills the grids of the view and its loaded tabs: observations, indexes, the asset's safety messages.</summary>
        private Result RefreshGrids()
        {
            int n = Insp.Key;
            Inspections.Fill(FindControl("gdObservations") as Grid, Inspections.Load(this, Insp.Moniker + "Observation", "InspectionNumber", n), null);
            Inspections.Fill(FindControl("GridIndexes") as Grid, Inspections.Load(this, m_MON_INDXHIST, "InspectionNumber", n), null);
            Inspections.Fill(FindControl("gdSafetyMessage") as Grid, Inspections.Load(this, "Welririx.AssetManagement.SafetyMessage", "AssetKey", Insp.GetInt("AssetKey")), null);
            return Result.Success;
        }

        /// <summary>The resources used on this inspection (Usage tab).</summary>
        public Result RefreshResourceUsageGrid()
        {
            Inspections.Fill(FindControl("gdUsage") as Grid, Inspections.Load(this, "Welririx.AssetManagement.ResourceUsage", "InspectionNumber", Insp.Key), null);
            return Result.Success;
        }

        public Result AddResourceUsageRule()
        {
            string resource = Convert.ToString(GetControlValue("ebUsageResource") ?? "").Trim();
            if (resource.Length == 0)
            {
                SetValidationMessage("ebUsageResource", Inspections.Text(this, "Required", "A value is required."));
                return Result.Success;
            }
            IComponent usage = NewComponent("Welririx.AssetManagement.ResourceUsage");
            usage["InspectionNumber"] = Insp.Key;
            usage["Resource"] = resource;
            usage["Hours"] = Convert.ToString(GetControlValue("ebUsageHours") ?? "").Trim();
            Result r = usage.Add();
            return r.IsSuccess ? RefreshResourceUsageGrid() : r;
        }

        public virtual Result DefaultUpdateRule()
        {
            if (!ValidatePageControls() || !Inspections.CheckDates(this, Insp)) return Result.Success;
            Result r = Insp.Update();
            if (r.IsSuccess) OpenMessageBox(string.Format(Inspections.Text(this, "InspectionUpdated", "Inspection {0} was updated."), Insp.Key));
            return r;
        }

        public Result CreateObservationRule() { return CallChildApplet(m_APP_CREATEOBS, OnObservationCreated, Insp.Key, InspType.Key); }

        public Result OnObservationCreated(params object[] args) { return RefreshGrids(); }

        public Result OpenInstructionRule() { return CallChildApplet(m_APP_INFOBUTTON, null, InspType.Key); }
    }

    /// <summary>Records an observation of an inspection: one of its type's observations, one of that observation's severities, a component type.</summary>
    public abstract class AssetCreateServiceInspObsApplet : VisualApplet
    {
        protected abstract string m_APP_SEVERSEARCH { get; }
        protected abstract string m_APP_OBSSEARCH { get; }
        protected abstract string m_APP_COMPTYPESEARCH { get; }
        protected abstract string m_MON_SERVINSPTYPEOBS { get; }
        protected abstract string m_MON_SERVINSPTYPESEV { get; }
        protected abstract string m_MON_SERVINSP { get; }
        protected abstract string m_MON_SAMPLEUNIT { get; }

        private int m_InspectionNumber, m_InspType;

        private Component Obs { get { return (Component)CompList.GetByID("ServiceInspObservation"); } }

        public Result InitView(int inspectionNumber, int inspectionType)
        {
            m_InspectionNumber = inspectionNumber;
            m_InspType = inspectionType;
            return SetViewPage("~/AssetManagementApplet/AssetCreateServiceInspObs.aspx");
        }

        public Result SearchObservationRule() { return CallChildApplet(m_APP_OBSSEARCH, OnObservationPicked, m_InspType); }
        public Result SearchSeverityRule() { return CallChildApplet(m_APP_SEVERSEARCH, OnSeverityPicked, m_InspType, Obs.GetString("ObservationCode"), m_MON_SERVINSPTYPEOBS); }
        public Result SearchCompTypeRule() { return CallChildApplet(m_APP_COMPTYPESEARCH, OnCompTypePicked, m_InspType); }

        public Result OnObservationPicked(params object[] args) { Obs["ObservationCode"] = args[1]; return Result.Success; }
        public Result OnSeverityPicked(params object[] args) { Obs["SeverityCode"] = args[1]; return Result.Success; }
        public Result OnCompTypePicked(params object[] args) { Obs["ComponentType"] = args[1]; return Result.Success; }

        public Result SaveObservationRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            string code = Obs.GetString("ObservationCode").Trim();
            Component def = Inspections.Load(this, m_MON_SERVINSPTYPEOBS, "InspectionType", m_InspType)
                .FirstOrDefault(o => code.Equals(o.GetString("ObservationCode"), StringComparison.OrdinalIgnoreCase));
            if (def == null)
            {
                SetValidationMessage("ebObsCode", string.Format(Inspections.Text(this, "NoObservation", "{0} is not an observation of this inspection type."), code));
                return Result.Success;
            }
            string severity = (Obs.GetString("SeverityCode") ?? "").Trim();
            Component sev = Inspections.Load(this, m_MON_SERVINSPTYPESEV, "ObservationDefinitionKey", def.Key)
                .FirstOrDefault(s => severity.Equals(s.GetString("SeverityCode"), StringComparison.OrdinalIgnoreCase));
            if (severity.Length > 0 && sev == null)
            {
                SetValidationMessage("ebSeverity", string.Format(Inspections.Text(this, "NoSeverity", "{0} is not a severity of observation {1}."), severity, code));
                return Result.Success;
            }
            Obs["InspectionNumber"] = m_InspectionNumber;
            Obs["ObservationCode"] = def["ObservationCode"];
            Obs["ObservationKey"] = def.Key;
            Obs["Description"] = Obs["Description"] ?? def["Description"];
            Obs["SeverityKey"] = sev == null ? (object)null : sev.Key;
            if (sev != null) Obs["SeverityCode"] = sev["SeverityCode"];
            Result r = Obs.Add();
            return r.IsSuccess ? CloseModalView(true, Obs.Key) : r;
        }
    }

    /// <summary>A picker: lists the components of SearchMoniker that the search's conditions keep; a row returns its key and code to the caller.</summary>
    public abstract class AssetSearchPopupApplet : VisualApplet
    {
        protected abstract string m_MONIKER { get; }
        protected abstract string m_BIND { get; }
        protected int m_ParentKey;
        private readonly List<Component> m_Found = new List<Component>();

        protected virtual string SearchMoniker { get { return m_MONIKER; } }
        /// <summary>The path of an item's code, as the grid and the caller get it.</summary>
        protected abstract string CodePath { get; }
        protected virtual IDictionary<string, string> Children { get { return null; } }

        protected Result Open(int parentKey)
        {
            m_ParentKey = parentKey;
            CompList.Add(NewComponent(SearchMoniker), m_BIND);
            return SetViewPage("~/AssetManagementApplet/AssetSearchPopup.aspx");
        }

        protected override Result InitialLoad() { return PerformSearch(); }

        public virtual Result PerformSearch() { return PerformSearchAddingWhereOps(new DBOperativeCollection()); }

        protected Result PerformSearchAddingWhereOps(DBOperativeCollection ops)
        {
            string filter = Convert.ToString(GetControlValue("ebFilter") ?? "").Trim();
            m_Found.Clear();
            foreach (Component item in Inspections.Load(this, SearchMoniker, null, null))
            {
                string code = Convert.ToString(Inspections.Resolve(item, "." + CodePath, Children));
                item["Code"] = code;
                if (ops.All(o => Inspections.Matches(o, item, Children)) && (filter.Length == 0 || code.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
                    || (item.GetString("Description") ?? "").IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0))
                    m_Found.Add(item);
            }
            Inspections.Fill(FindControl("gdSearch") as Grid, m_Found, Children);
            if (m_Found.Count == 0) OpenMessageBox(Inspections.Text(this, "NothingFound", "Nothing found."));
            return Result.Success;
        }

        public Result SelectRule(params object[] keys)
        {
            Component item = m_Found.FirstOrDefault(c => Convert.ToString(c.Key) == Convert.ToString(keys[0]));
            if (item == null) return Result.Error("No row " + keys[0]);
            CompList.Add(item, m_BIND);
            return CloseModalView(true, item.Key, item["Code"], item["Description"]);
        }
    }

    /// <summary>Picks one of an inspection type's observations.</summary>
    public abstract class AssetObsSearchApplet : AssetSearchPopupApplet
    {
        protected override string CodePath { get { return "ObservationCode"; } }
        public Result InitView(int inspectionType) { return Open(inspectionType); }
    }

    /// <summary>Picks one of the severities of an inspection type's observations (of m_ObsCode, where given).</summary>
    public abstract class AssetObsSeveritySearchApplet : AssetSearchPopupApplet
    {
        protected string m_ObsCode;
        private string m_ObsMoniker;

        protected override string CodePath { get { return "SeverityCode"; } }
        protected override IDictionary<string, string> Children
        {
            get { return new Dictionary<string, string> { { "ObservationDefinitionKey", m_ObsMoniker } }; }
        }

        public Result InitView(int inspectionType, string obsCode, string obsMoniker)
        {
            m_ObsCode = obsCode;
            m_ObsMoniker = obsMoniker;
            return Open(inspectionType);
        }
    }

    /// <summary>Picks one of the component types that an inspection type names (m_MON_INSPTYPECOMP rows, their m_COMPTYPE).</summary>
    public abstract class AssetCompTypeSearchApplet : AssetSearchPopupApplet
    {
        protected abstract string m_MON_ASSETLINK { get; }
        protected abstract string m_MON_INSPTYPECOMP { get; }
        protected abstract string m_COMPTYPE { get; }

        protected override string SearchMoniker { get { return m_MON_INSPTYPECOMP; } }
        /// <summary>The type's row keeps the component type's code (m_COMPTYPE, "ComponentType.Code") under its first name.</summary>
        protected override string CodePath { get { return m_COMPTYPE.Split('.')[0]; } }

        public Result InitView(int inspectionType) { return Open(inspectionType); }

        public override Result PerformSearch()
        {
            string table = SearchMoniker.Substring(SearchMoniker.LastIndexOf('.') + 1);
            return PerformSearchAddingWhereOps(new DBOperativeCollection { new IDOperativeByCommonID("AssetManagement", table + ".InspectionType.InspectionType", m_ParentKey) });
        }
    }

    /// <summary>Shows a detail that an inspection type defines (code, description, page) as an inspection records it; Save keeps changes.</summary>
    public abstract class AssetServiceDetailPopApplet : VisualApplet
    {
        protected abstract string m_MON_SERVINSPDETAIL { get; }
        protected abstract string m_APP_SERVINSPDETAILPAGESEL { get; }
        protected abstract string m_APP_SERVINSPCREATEDETAIL { get; }

        private Component Detail { get { return (Component)CompList.GetByID("ServiceInspDetail"); } }

        public Result InitView(object detailKey)
        {
            Detail.Key = Converter.CastToInt(detailKey);
            Result r = Detail.LoadByKey();
            if (r.IsNoDataFound) return Result.Error("There is no detail " + detailKey);
            return SetViewPage("~/AssetManagementApplet/AssetServiceDetailPop.aspx");
        }

        public Result SaveDetailRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            Result r = Detail.Update();
            return r.IsSuccess ? CloseModalView(true, Detail.Key) : r;
        }
    }

    /// <summary>Shows what the inspections recorded for one observation of an inspection type.</summary>
    public abstract class AssetServiceObsDetailPopApplet : VisualApplet
    {
        protected abstract string m_MON_SERVINSPOBS { get; }
        protected abstract string m_APP_SERVINSPDETAILPAGESEL { get; }
        protected abstract string m_APP_SERVINSPCREATEDETAIL { get; }

        private int m_ObservationKey;

        public Result InitView(int observationKey)
        {
            m_ObservationKey = observationKey;
            return SetViewPage("~/AssetManagementApplet/AssetServiceObsDetailPop.aspx");
        }

        protected override Result InitialLoad()
        {
            Inspections.Fill(FindControl("gdObservations") as Grid, Inspections.Load(this, m_MON_SERVINSPOBS, "ObservationKey", m_ObservationKey), null);
            return Result.Success;
        }
    }

    /// <summary>Shows an inspection type's instructions.</summary>
    public abstract class AssetOpenInstructionApplet : VisualApplet
    {
        protected abstract string m_MON_SERVINSP { get; }

        public Result InitView(object inspectionType)
        {
            Component type = (Component)NewComponent(m_MON_SERVINSP);
            type.Key = Converter.CastToInt(inspectionType);
            Result r = type.LoadByKey();
            if (r.IsNoDataFound) return Result.Error(string.Format(Inspections.Text(this, "NoInspType", "There is no inspection type {0}."), inspectionType));
            CompList.Add(type, "InspType");
            return SetViewPage("~/AssetManagementApplet/AssetOpenInstruction.aspx");
        }
    }
}
