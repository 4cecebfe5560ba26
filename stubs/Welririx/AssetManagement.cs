// Stand-in for the Welririx platform's asset-management base (Welririx.AssetManagement): the asset component
// and the base applets that create, look up, show and update the assets of the module's monikers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement
{
    public interface IAsset : IComponent
    {
        int AssetKey { get; set; }
        string ID { get; set; }
        IAssetType AssetType { get; }
        Result AddAsset();
        IAddress Address { get; }
        /// <summary>The key of the asset (AssetKey).</summary>
        int PrimaryKey { get; set; }
        /// <summary>When the asset expires (DateTime.MinValue: never), and who expired it.</summary>
        DateTime ExpireDate { get; set; }
        Employee ExpiredBy { get; }
        bool IsLoaded { get; }
        /// <summary>Loads the asset of the ID and asset type (AssetType.AssetType) set.</summary>
        Result LoadAssetByIDandType();
        Result Clear();
        /// <summary>The asset's own record (ASSETMANAGEMENT.Asset), with what every asset type has.</summary>
        IAsset Asset { get; }
        object PerformanceIndicators { get; }
        /// <summary>The asset's position at its address's asset location (0: none).</summary>
        int Position { get; set; }
        CodeRef Area { get; }
        CodeRef SubArea { get; }
        CodeRef District { get; }
        CodeRef Location { get; }
        string MapNumber { get; set; }
        IParcel Parcel { get; }
        double XCoordinate { get; set; }
        double YCoordinate { get; set; }
        double ZCoordinate { get; set; }
        DateTime InstalledDate { get; set; }
        Result IsPositionRequired(IAddress address, ref bool required);
        Result Load(DBOperativeCollection selection, DBOperativeCollection where);
        /// <summary>The component types linked to a treatment plant asset.</summary>
        ComponentCollection WPLLinkComponents { get; }
        /// <summary>The component types linked to a pump station asset.</summary>
        ComponentCollection WPSLinkComponents { get; }
    }

    /// <summary>The codes of a failed AddAsset or Update: the asset's position at its address.</summary>
    public static class ResultCode
    {
        public const long ERR_WATER_POS_IS_NOT_SET = 4610003;
        public const long ERR_WATER_POS_EXCEEDS_TOTAL = 4610004;
        public const long ERR_WATER_POS_EN_OCCUPIED = 4610005;
        public const long ERR_WATER_POSITION_NO_ADJUST = 4610006;
    }

    /// <summary>The same codes, under the names the asset applets give them.</summary>
    public static class AssetManagementError
    {
        public const long POSITION_NONE = ResultCode.ERR_WATER_POS_IS_NOT_SET;
        public const long POSITION_EXCEEDS_MAX = ResultCode.ERR_WATER_POS_EXCEEDS_TOTAL;
        public const long POSITION_OCCUPIED = ResultCode.ERR_WATER_POS_EN_OCCUPIED;
        public const long POSITION_INVALID = ResultCode.ERR_WATER_POSITION_NO_ADJUST;
    }

    /// <summary>Where assets of a type stand at an address: how many positions it has, and the location values they take.</summary>
    public interface IAssetLocation : IComponent
    {
        int AssetLocationKey { get; set; }
        IAddress Address { get; }
        IAssetType AssetType { get; }
        int Position { get; }
        string Area { get; }
        string SubArea { get; }
        string District { get; }
        string Location { get; }
        string MapNumber { get; }
        IParcel Parcel { get; }
        double XCoordinate { get; }
        double YCoordinate { get; }
        double ZCoordinate { get; }
        Result Clear();
    }

    public class AssetLocation : Component, IAssetLocation
    {
        public AssetLocation() { Moniker = "Welririx.AssetManagement.AssetLocation"; }

        public override string KeyName { get { return "AssetLocationKey"; } }
        public int AssetLocationKey { get { return Key; } set { Key = value; } }
        public IAddress Address { get { return Child<IAddress>("Welririx.Property.Address", "Address"); } }
        public IAssetType AssetType { get { return Child<IAssetType>("Welririx.AssetManagement.AssetType", "AssetType"); } }
        public int Position { get { return GetInt("Position"); } }
        public string Area { get { return GetString("Area") ?? ""; } }
        public string SubArea { get { return GetString("SubArea") ?? ""; } }
        public string District { get { return GetString("District") ?? ""; } }
        public string Location { get { return GetString("Location") ?? ""; } }
        public string MapNumber { get { return GetString("MapNumber") ?? ""; } }
        public IParcel Parcel { get { return new Parcel(this); } }
        public double XCoordinate { get { return GetDouble("XCoordinate"); } }
        public double YCoordinate { get { return GetDouble("YCoordinate"); } }
        public double ZCoordinate { get { return GetDouble("ZCoordinate"); } }

        /// <summary>The location of the address and asset type set.</summary>
        public override Result Load()
        {
            Result r = LoadBy("Address", "AssetType");
            if (r.IsNoDataFound) AssetLocationKey = 0;
            return r;
        }
    }

    /// <summary>How a water meter's registers are read: one register (one dial, or free style), or a high and a low one
    /// (High: the meter exchange reads every meter of this configuration as one with a high register).</summary>
    public enum MeterRegisterConfig
    {
        LowSingle,
        LowHigh, High = LowHigh, HighRead = LowHigh, Dual = LowHigh,
        Secondary, Single = LowSingle,
        ONEDIAL = LowSingle, HIGHLOW = LowHigh, Item2 = LowHigh, DualMeterRegister = LowHigh, FREESTYLE = 3
    }

    /// <summary>An asset type (ASSETMANAGEMENT.AssetType, keyed by AssetType).</summary>
    public interface IAssetType : IComponent
    {
        int AssetType { get; set; }
        string Description { get; set; }
        /// <summary>The short code of the asset type (WMN, WND...).</summary>
        string ComponentTypeCode { get; }
    }

    public class AssetTypeComponent : Component, IAssetType
    {
        public AssetTypeComponent() { Moniker = "Welririx.AssetManagement.AssetType"; }
        public override string KeyName { get { return "AssetType"; } }
        public int AssetType { get { return Key; } set { Key = value; } }
        public string Description { get { return GetString("Description"); } set { this["Description"] = value; } }
        public string ComponentTypeCode { get { return GetString("Prefix"); } }
    }

    /// <summary>An asset: keys are unique across asset types (ASSETMANAGEMENT.Asset lists them all).</summary>
    public class Asset : Component, IAsset
    {
        public Asset() { Moniker = "Welririx.AssetManagement.Asset"; }

        public override string KeyName { get { return "AssetKey"; } }
        public int AssetKey { get { return Key; } set { Key = value; } }
        public string ID { get { return GetString("ID"); } set { this["ID"] = value; } }

        public int PrimaryKey { get { return Key; } set { Key = value; } }
        public DateTime ExpireDate { get { return GetDate("ExpireDate"); } set { this["ExpireDate"] = value == DateTime.MinValue ? null : (object)value; } }
        public Employee ExpiredBy { get { return Ref<Employee>("Welririx.Core.Business.Employee", "ExpiredBy", "EmployeeID"); } }

        /// <summary>Unit IDs compare as the product's database compares them, without regard to case.</summary>
        public Result LoadAssetByIDandType()
        {
            DataTable t = Database.Query("SELECT a.AssetKey FROM ASSETMANAGEMENT.Asset a JOIN ASSETMANAGEMENT.AssetType t ON t.Moniker = a.Moniker WHERE a.ID = @id COLLATE NOCASE AND t.AssetType = @type",
                new Dictionary<string, object> { { "id", ID }, { "type", GetInt("AssetType") } });
            if (t.Rows.Count == 0) return Result.NoDataFound;
            AssetKey = Converter.CastToInt(t.Rows[0][0]);
            return LoadByKey();
        }

        /// <summary>The address, by its key, as the module's queries name it (Component.Address).</summary>
        public IAddress Address { get { return Child<IAddress>("Welririx.Property.Address", "Address"); } }

        private ComponentCollection m_WPSLinks;
        public ComponentCollection WPSLinkComponents
        {
            get
            {
                if (m_WPSLinks != null) return m_WPSLinks;
                m_WPSLinks = (ComponentCollection)ComponentFactory.Create("Welririx.AssetManagement.Water.WPSLinkComponentCollection");
                if (AssetKey > 0) { m_WPSLinks["Asset"] = AssetKey; m_WPSLinks.Load(); }
                return m_WPSLinks;
            }
        }
        IAsset IAsset.Asset { get { return this; } }
        /// <summary>The performance indicators recorded for this asset.</summary>
        public object PerformanceIndicators
        {
            get
            {
                ComponentCollection c = (ComponentCollection)ComponentFactory.Create("Welririx.AssetManagement.PerformanceIndicatorCollection");
                c["AssetKey"] = AssetKey;
                c.Load();
                return c;
            }
        }
        public int Position { get { return GetInt("Position"); } set { this["Position"] = value == 0 ? null : (object)value; } }
        public CodeRef Area { get { return new CodeRef(this, "Area"); } }
        public CodeRef SubArea { get { return new CodeRef(this, "SubArea"); } }
        public CodeRef District { get { return new CodeRef(this, "District"); } }
        public CodeRef Location { get { return new CodeRef(this, "Location"); } }
        public string MapNumber { get { return GetString("MapNumber") ?? ""; } set { this["MapNumber"] = value; } }
        public IParcel Parcel { get { return new Parcel(this); } }
        public double XCoordinate { get { return GetDouble("XCoordinate"); } set { this["XCoordinate"] = value; } }
        public double YCoordinate { get { return GetDouble("YCoordinate"); } set { this["YCoordinate"] = value; } }
        public double ZCoordinate { get { return GetDouble("ZCoordinate"); } set { this["ZCoordinate"] = value; } }
        public DateTime InstalledDate { get { return GetDate("InstalledDate"); } set { this["InstalledDate"] = value == DateTime.MinValue ? null : (object)value; } }

        /// <summary>A position is required where the address has a location for this asset type that counts positions.</summary>
        public Result IsPositionRequired(IAddress address, ref bool required)
        {
            IAssetLocation loc = (IAssetLocation)ComponentFactory.Create("Welririx.AssetManagement.AssetLocation");
            loc.Address.AddressKey = address.AddressKey;
            loc.AssetType.AssetType = AssetType.AssetType;
            Result r = loc.Load();
            required = !r.IsNoDataFound && loc.Position > 0;
            return Result.Success;
        }

        private ComponentCollection m_WPLLinks;
        public ComponentCollection WPLLinkComponents
        {
            get
            {
                if (m_WPLLinks != null) return m_WPLLinks;
                m_WPLLinks = (ComponentCollection)ComponentFactory.Create("Welririx.AssetManagement.Water.WPLLinkComponentCollection");
                if (AssetKey > 0) { m_WPLLinks["AssetKey"] = AssetKey; m_WPLLinks.Load(); }
                return m_WPLLinks;
            }
        }

        /// <summary>The asset type set on this asset (its value AssetType), else the asset type of its moniker.</summary>
        public IAssetType AssetType
        {
            get
            {
                IAssetType type = Child<IAssetType>("Welririx.AssetManagement.AssetType", "AssetType");
                if (type.AssetType != 0) return type;
                DataTable t = Database.Query("SELECT AssetType FROM ASSETMANAGEMENT.AssetType WHERE Moniker = @m", new Dictionary<string, object> { { "m", Moniker } });
                type["AssetType"] = t.Rows.Count == 0 ? 0 : Converter.CastToInt(t.Rows[0][0]);
                type.LoadByKey();
                return type;
            }
        }

        public override string ToString() { return ID; }

        /// <summary>Stores a new asset; one with a position must fit the positions of its type's location at its address.</summary>
        public virtual Result AddAsset()
        {
            Result check = CheckPosition();
            if (check.HasFailed) return check;
            lock (Database.Lock)
            {
                Database.Execute("INSERT INTO ASSETMANAGEMENT.Asset (Moniker, ID) VALUES (@m, @id)",
                    new Dictionary<string, object> { { "m", Moniker }, { "id", ID } });
                AssetKey = Converter.CastToInt(Database.Query("SELECT last_insert_rowid()", null).Rows[0][0]);
                return Add();
            }
        }

        /// <summary>Updates the asset, and stores the component types newly linked to it; one with a position must still fit the positions at its address.</summary>
        public override Result Update()
        {
            Result check = CheckPosition();
            if (check.HasFailed) return check;
            foreach (ComponentCollection links in new[] { m_WPLLinks, m_WPSLinks })
                if (links != null) foreach (Component link in links) if (link.Key == 0) link.Add();
            Result r = base.Update();
            // The register of all assets keeps the unit ID as it now stands.
            if (r.IsSuccess) Database.Execute("UPDATE ASSETMANAGEMENT.Asset SET ID = @id WHERE AssetKey = @k", new Dictionary<string, object> { { "id", ID }, { "k", AssetKey } });
            return r;
        }

        /// <summary>The codes the applets read: 4610003 no position at the address, 4610004 past its last position,
        /// 4610005 another asset's position, 4610006 a position missing where the address has positions.</summary>
        private Result CheckPosition()
        {
            int position = GetInt("Position");
            AssetLocation location = new AssetLocation();
            location["Address"] = Address.AddressKey;
            location["AssetType"] = AssetType.AssetType;
            int max = location.Load().IsNoDataFound ? 0 : location.Position;
            if (position <= 0) return max > 0 ? new Result(4610006, ResultSeverity.Error, "PositionNotValid") : Result.Success;
            if (max == 0) return new Result(4610003, ResultSeverity.Error, "NoPositionFound");
            if (position > max) return new Result(4610004, ResultSeverity.Error, "PositionExceedsMax");
            Component other = (Component)ComponentFactory.Create(Moniker);
            DBOperativeCollection criteria = new DBOperativeCollection();
            criteria.Add(new IDOperativeByCommonID("AssetManagement", "Position", ComparisonOperator.Equal, position));
            criteria.Add(new IDOperativeByCommonID("AssetManagement", "Address", ComparisonOperator.Equal, Address.AddressKey));
            criteria.Add(new IDOperativeByCommonID("AssetManagement", "AssetKey", ComparisonOperator.NotEqual, AssetKey));
            return other.Load(new DBOperativeCollection(), criteria).IsNoDataFound ? Result.Success : new Result(4610005, ResultSeverity.Error, "PositionIsOccupied");
        }

        /// <summary>A plain Asset loads as the asset type its key was added under.</summary>
        public override Result LoadByKey()
        {
            if (Moniker == "Welririx.AssetManagement.Asset")
            {
                DataTable t = Database.Query("SELECT Moniker FROM ASSETMANAGEMENT.Asset WHERE AssetKey = @k", new Dictionary<string, object> { { "k", AssetKey } });
                if (t.Rows.Count == 0) return Result.NoDataFound;
                Moniker = Convert.ToString(t.Rows[0][0]);
            }
            return base.LoadByKey();
        }
    }

    /// <summary>Creates an asset: the create view, Next to the add view, the module's FinishRule stores it.</summary>
    public abstract class AssetManagementApplet : VisualApplet
    {
        protected abstract string m_ASSET { get; }
        public virtual string CreatePageURL { get { return null; } }
        public virtual string AddPageURL { get { return null; } }
        /// <summary>The performance indicators of the asset being created.</summary>
        public virtual object PerfIndCollection { get { return null; } }

        public override Result InitView() { return SetViewPage(CreatePageURL); }

        protected override Result InitialLoad() { return InitialLoad(APPLET); }

        protected virtual Result InitialLoad(string id)
        {
            BindToControls();
            return Result.Success;
        }

        /// <summary>The new asset is of that asset type (ASSETMANAGEMENT.AssetType).</summary>
        protected virtual Result InitialLoad(int assetType)
        {
            IComponent asset = CompList.GetByID(m_ASSET);
            if (asset != null) asset["AssetType"] = assetType;
            return InitialLoad(APPLET);
        }

        /// <summary>Copies the collections of one asset into another; the stand-in asset has none of its own to copy.</summary>
        protected virtual Result DuplicateCollections(IAsset oDestAsset, IAsset oSrcAsset) { return Result.Success; }

        public virtual Result OnNextFromCreateAsset()
        {
            return AddPageURL == null ? Result.Success : SetViewPage(AddPageURL);
        }

        /// <summary>Stores a link from the new asset to each associated asset named in the view's asset controls.</summary>
        public Result UpdateAssocAssets(int assetKey)
        {
            Result r = Result.Success;
            foreach (AssetControl c in AllControls().OfType<AssetControl>().Where(c => c.Text.Trim().Length > 0))
            {
                IComponent link = NewComponent("Welririx.AssetManagement.AssociatedAsset");
                link["AssetKey"] = assetKey;
                link["Association"] = c.ID;
                link["AssociatedID"] = c.Text.Trim();
                r += link.Add();
            }
            return r;
        }
    }

    /// <summary>Searches assets of AssetMoniker by the view's fields into the grid gdSearch; a row opens its info viewer.</summary>
    public abstract class AssetLookupBaseApplet : VisualApplet
    {
        private string m_Criteria;

        protected abstract string AssetMoniker { get; }

        protected Result SetDefaultValues(object id)
        {
            m_Criteria = Convert.ToString(id);
            CompList.Add(NewComponent(AssetMoniker), m_Criteria);
            return Result.Success;
        }

        public virtual Result PerformSearch()
        {
            Component criteria = (Component)CompList.GetByID(m_Criteria);
            ComponentCollection found = (ComponentCollection)NewComponent(AssetMoniker + "Collection");
            foreach (var v in criteria.Values) found[v.Key] = v.Value;
            found.Search(true);
            Grid grid = FindControl("gdSearch") as Grid;
            if (grid == null) return Result.Error("The view has no search grid");
            DataTablePager table = new DataTablePager();
            table.Columns.Add("COMPKEY");
            foreach (GridColumn c in grid.Columns)
                if (!table.Columns.Contains(DataTablePager.ColumnOf(c.Field ?? c.ID))) table.Columns.Add(DataTablePager.ColumnOf(c.Field ?? c.ID));
            foreach (Component item in found)
            {
                DataRow row = table.NewRow();
                foreach (var v in item.Values)
                {
                    string column = DataTablePager.ColumnOf(v.Key);
                    if (!table.Columns.Contains(column)) table.Columns.Add(column);
                    row[column] = v.Value ?? DBNull.Value;
                }
                row["COMPKEY"] = item.Key;
                table.Rows.Add(row);
            }
            Result r = LoadGridData(table, grid.State);
            if (found.Count == 0) OpenMessageBox("No matching assets.");
            return r;
        }

        /// <summary>Shows the rows found in the grid: a row a match, a cell a column by its value's name.</summary>
        protected virtual Result LoadGridData(DataTablePager table, GridState gdState)
        {
            Grid grid = FindControl("gdSearch") as Grid;
            gdState.ClearData();
            foreach (DataRow r in table.Rows)
            {
                string row = gdState.AddRow(r["COMPKEY"]);
                foreach (GridColumn c in grid.Columns)
                {
                    string column = DataTablePager.ColumnOf(c.Field ?? c.ID);
                    gdState.SetCellData(row, c.ID, table.Columns.Contains(column) && !(r[column] is DBNull) ? r[column] : null);
                }
            }
            return Result.Success;
        }

        /// <summary>Opens the info viewer that ASSETMANAGEMENT.AssetType names for this moniker.</summary>
        public Result OpenAsset(params object[] keys)
        {
            DataTable t = Database.Query("SELECT InfoViewerApplet FROM ASSETMANAGEMENT.AssetType WHERE Moniker = @m",
                new Dictionary<string, object> { { "m", AssetMoniker } });
            if (t.Rows.Count == 0) return Result.Error("No info viewer for " + AssetMoniker);
            return CallChildApplet(Convert.ToString(t.Rows[0][0]), null, Converter.CastToInt(keys[0]));
        }
    }

    /// <summary>Shows one asset with its tabs; update saves it, next and previous browse its asset type.</summary>
    public abstract class AssetInfoViewerApplet : InfoViewerApplet
    {
        protected int m_AssetType;

        protected abstract string m_APP_CREATESERVINSP { get; }
        protected abstract string m_APP_CREATEASSET { get; }
        protected abstract string m_PAGE_INFOVIEWER { get; }
        /// <summary>The applet that creates a condition inspection of the asset, where its type has one.</summary>
        protected virtual string m_APP_CREATECONDINSP { get { return null; } }
        /// <summary>The applet that creates a component inspection of the asset, where its type has one.</summary>
        protected virtual string m_APP_CREATECOMPINSP { get { return null; } }

        public virtual Result InitView(object objKey) { InitInfoViewer(objKey, null); return SetViewPage(m_PAGE_INFOVIEWER); }

        /// <summary>Opens the create-inspection applet of this asset type for the asset shown.</summary>
        public Result CreateServiceInspRule() { return CallChildApplet(m_APP_CREATESERVINSP, null, m_AssetKey); }
        /// <summary>Opens the create-condition-inspection applet, where the asset type has one, for the asset shown.</summary>
        public Result CreateConditionInspRule() { return m_APP_CREATECONDINSP == null ? Result.Success : CallChildApplet(m_APP_CREATECONDINSP, null, m_AssetKey); }
        /// <summary>Opens the create-component-inspection applet, where the asset type has one, for the asset shown.</summary>
        public Result CreateComponentInspRule() { return m_APP_CREATECOMPINSP == null ? Result.Success : CallChildApplet(m_APP_CREATECOMPINSP, null, m_AssetKey); }

        protected virtual Result InitialLoad(int assetKey, string id)
        {
            m_AssetKey = assetKey;
            return InitialLoad(id);
        }

        /// <summary>Loads the view for the asset of that key and asset type.</summary>
        protected virtual Result InitialLoad(int assetKey, int assetType)
        {
            m_AssetType = assetType;
            return InitialLoad(assetKey, APPLET);
        }

        protected virtual Result InitialLoad(string id)
        {
            BindToControls();
            return Result.Success;
        }

        public Result FillTab(string sourceId, string tabId, string path)
        {
            Result r = LoadTab(tabId, path);
            return r.IsSuccess ? r + InitialLoad(tabId) : r;
        }

        /// <summary>True where another asset of the same type already has this one's unit id (what LoadByID finds it by).</summary>
        protected bool IsDuplicateID(IComponent asset)
        {
            Component other = (Component)NewComponent(asset.Moniker);
            foreach (var v in ((Component)asset).Values) other[v.Key] = v.Value;
            other.ExcludeKey = ((Component)asset).Key;
            Result r = other.LoadByID();
            return r.IsSuccess && !r.IsNoDataFound;
        }

        public virtual Result DefaultUpdateRule()
        {
            if (!ValidatePageControls()) return Result.Success;
            Result r = Asset.Update();
            if (r.IsSuccess)
            {
                string msg = "Updated";
                LoadLocalString(ref msg, "SuccessUpdated");
                OpenMessageBox(msg);
            }
            return r;
        }

        /// <summary>Fills the grid gdSafetyMessage with the safety messages stored for this asset.</summary>
        public Result LoadSafetyMessageCollection()
        {
            Inspections.Fill(FindControl("gdSafetyMessage") as Grid, Inspections.Load(this, "Welririx.AssetManagement.SafetyMessage", "AssetKey", m_AssetKey), null);
            return Result.Success;
        }
    }

    /// <summary>Tells the result of a job (a message and the asset's unit id) and opens the named info viewer.</summary>
    public class AssetManagementStatusApplet : VisualApplet
    {
        private string m_Applet;
        private object m_AppletKey;

        public Result InitView(bool isNew, int assetKey, string message, string unitId, string applet, object appletKey)
        {
            m_Applet = applet;
            m_AppletKey = appletKey;
            IComponent status = NewComponent("Welririx.AssetManagement.AssetManagementStatus");
            status["Message"] = message;
            status["UnitID"] = unitId;
            status["AssetKey"] = assetKey;
            CompList.Add(status, "Status");
            return SetViewPage("~/AssetManagementApplet/AssetManagementStatus.aspx");
        }

        public Result OpenInfoViewer() { return CallChildApplet(m_Applet, null, m_AppletKey); }
    }
}

namespace Welririx.Property
{
    public interface IAddress : IComponent
    {
        int AddressKey { get; set; }
        Result AsString(ref string text);
    }

    public class Address : Component, IAddress
    {
        public Address() { Moniker = "Welririx.Property.Address"; }
        public override string KeyName { get { return "AddressKey"; } }
        public int AddressKey { get { return Key; } set { Key = value; } }
        /// <summary>An address is found by its line.</summary>
        public override Result LoadByID() { return LoadBy("Address"); }

        /// <summary>The address as one line: its values, in the order they were set.</summary>
        public Result AsString(ref string text)
        {
            text = string.Join(" ", Values.Where(v => v.Key != KeyName && v.Value != null && Convert.ToString(v.Value).Trim().Length > 0).Select(v => Convert.ToString(v.Value).Trim()));
            return Result.Success;
        }
    }

    /// <summary>The parcel of a component: its id (the value Parcel) and key (ParcelKey).</summary>
    public interface IParcel
    {
        string ParcelID { get; }
        int ParcelKey { get; set; }
        Result Clear();
    }

    public class Parcel : IParcel
    {
        private readonly Component m_Owner;

        public Parcel(Component owner) { m_Owner = owner; }

        public string ParcelID { get { return m_Owner.GetString("Parcel") ?? ""; } }
        public int ParcelKey { get { return m_Owner.GetInt("ParcelKey"); } set { m_Owner["ParcelKey"] = value; } }
        public Result Clear() { m_Owner["Parcel"] = null; m_Owner["ParcelKey"] = null; return Result.Success; }
    }

    /// <summary>The address of an asset. An address line typed gives the key of that address (KeyOf), a key typed
    /// stays as it is; bound to a component value, a new line is added as an address, and the value's key shows as its line. On an applet's view it carries the
    /// applet's address entry (AddressFullApplet), which finds the key the same way and keeps the line typed from one
    /// showing of the view to the next.</summary>
    public class AddressControl : EditBox, IBoundControl
    {
        string IBoundControl.BoundText
        {
            get { return Text.Trim().Length == 0 ? "" : Convert.ToString(KeyOf(Text, !string.IsNullOrEmpty(Bind))); }
            set { Component a = (Component)ComponentFactory.Create("Welririx.Property.Address"); a.Key = Converter.CastToInt(value); Text = a.LoadByKey().IsNoDataFound ? value : a.GetString("Address"); }
        }

        /// <summary>The key of the address <paramref name="text"/> names: a key as it is; an address line, the key of the
        /// stored address of that line, added where it is new if <paramref name="add"/>; else 1, no address.</summary>
        public static int KeyOf(string text, bool add)
        {
            int key;
            text = text.Trim();
            if (int.TryParse(text, out key)) return key;
            Component a = (Component)ComponentFactory.Create("Welririx.Property.Address");
            a["Address"] = text;
            if (a.LoadByID().IsNoDataFound) { if (!add || text.Length == 0) return 1; a.Add(); }
            return a.Key;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Welririx.UI.Web.Controls.Page p = Page as Welririx.UI.Web.Controls.Page;
            if (p == null || p.Applet == null || string.IsNullOrEmpty(ID)) return;
            AddressFullApplet entry = AddressFullApplet.For(p.Applet, this);
            if (!p.IsPostBack && Text.Length == 0 && string.IsNullOrEmpty(Bind)) Text = entry.Text;
        }
    }
}

namespace Welririx.Core.Data.Paging
{
    /// <summary>The rows of a search, columns named as the product's tables name them (COMPKEY for the asset key).</summary>
    public class DataTablePager : DataTable
    {
        private static readonly Dictionary<string, string> s_Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "AssetKey", "COMPKEY" }, { "ModelNumber", "MODELNO" },
        };

        /// <summary>The product's column of a component value.</summary>
        public static string ColumnOf(string value) { string c; return s_Columns.TryGetValue(value, out c) ? c : value; }
    }
}
