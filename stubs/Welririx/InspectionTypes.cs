// Stand-in for the Welririx platform's inspection-type base applets (Welririx.AssetManagement): an asset type's
// inspection types with their details, indexes, component types, observations and severities, kept as components
// of the monikers that the module's subclasses name. Their plain views are in stubs/site/AssetManagementApplet/.
// What they store, for the inspection applets that read it (each part keeps its type's key as InspectionType):
//   <P>ServiceInspectionType            AssetType, InspectionType (its own key), Code, Description, Instructions,
//                                       Frequency, AccessGroupPath, ParentAccessGroupKey
//   <P>ServiceInspectionTypeIndex       InspectionType, AssetType, IndexCode, Description, Weight
//   <P>ServiceInspectionTypeComp        InspectionType, ComponentType, Description
//   <P>ServiceInspectionTypeObservation InspectionType, ObservationCode, Description
//   <P>ServiceInspectionTypeObSeverity  ObservationDefinitionKey (the observation's key), SeverityCode, Description
//   <P>ServiceInspectionDetail          DetailCode, Description, DetailPage
//   <P>ServiceInspectionTypeDetail      InspectionType, DetailKey (the detail's key), DetailCode, Description
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement
{
    /// <summary>Asset type keys (ASSETMANAGEMENT.AssetType) that the module names.</summary>
    public enum AssetType
    {
        WaterMain = 41,
        WaterMiscellaneous = 75,
        WPS = 78,
    }

    /// <summary>The parent access groups of an asset type's inspection types.</summary>
    public enum AccessGroupType
    {
        WaterMainInspections = 4039,
    }

    /// <summary>What the inspection-type applets share: lists in grids, parts of a type, and closing back to the caller.</summary>
    internal static class InspectionTypeParts
    {
        public const string PAGES = "~/AssetManagementApplet/";

        /// <summary>Loads the items of <paramref name="collection"/> whose <paramref name="name"/> is <paramref name="key"/>.</summary>
        public static ComponentCollection Load(ComponentCollection collection, string name, int key)
        {
            collection[name] = key;
            collection.Load();
            return collection;
        }

        public static ComponentCollection Load(VisualApplet applet, string itemMoniker, string name, int key)
        {
            return Load((ComponentCollection)applet.NewComponent(itemMoniker + "Collection"), name, key);
        }

        /// <summary>Shows the components in the view's grid, a row each, a cell for each column's Field.</summary>
        public static void Fill(VisualApplet applet, string gridId, ComponentCollection items)
        {
            Inspections.Fill(applet.FindControl(gridId) as Grid, System.Linq.Enumerable.Cast<Component>(items), null);
        }

        /// <summary>Loads the component of that key, or leaves it new (its values cleared) where the key is 0.</summary>
        public static Result Open(IComponent component, int key)
        {
            Component c = (Component)component;
            c.Values.Clear();
            if (key == 0) return Result.Success;
            c.Key = key;
            return c.LoadByKey();
        }

        /// <summary>Adds the component, or updates it where it has a key.</summary>
        public static Result Save(IComponent component)
        {
            return ((Component)component).Key > 0 ? component.Update() : component.Add();
        }

        /// <summary>True where the named input has a value; else asks for one.</summary>
        public static bool Has(VisualApplet applet, IComponent component, string name, string controlId)
        {
            if (!string.IsNullOrEmpty(Convert.ToString(component[name]).Trim())) return true;
            applet.SetValidationMessage(controlId, "A value is required.");
            return false;
        }
    }

    /// <summary>An asset type's inspection types: lists them, makes a new one, opens one with all its parts.</summary>
    public abstract class AssetInspectionTypeApplet : VisualApplet
    {
        protected abstract int m_AssetType { get; }
        protected abstract string m_MON_SERVINSPTYPE { get; }
        protected abstract string m_MON_SERVINSPTYPENDX { get; }
        protected abstract string m_MON_SERVINSPTYPEOBS { get; }
        protected abstract string m_MON_SERVINSPTYPESEV { get; }
        protected abstract string m_APP_SERVINSPINFO { get; }
        protected abstract string m_APP_SERVINSPTYPEINFO { get; }
        protected abstract string m_APP_SERVINSPTYPENDXINFO { get; }
        protected abstract string m_APP_SERVINSPTYPEDETAIL { get; }
        protected abstract string m_APP_SERVINSPTYPEOBSINFO { get; }
        protected abstract string m_APP_SERVINSPTYPEOBSDETAIL { get; }
        protected abstract string m_APP_SERVINSPTYPESEVINFO { get; }
        protected abstract string m_APP_SERVINSPTYPECOMPINFO { get; }

        private const string LIST = InspectionTypeParts.PAGES + "InspectionTypes.aspx";
        private const string TYPE = InspectionTypeParts.PAGES + "InspectionType.aspx";

        private IComponent InspType { get { return CompList.GetByID("ServiceInspType"); } }
        private IComponent Observation { get { return CompList.GetByID("ServInspTypeObs"); } }
        private int TypeKey { get { return ((Component)InspType).Key; } }

        public override Result InitView() { return SetViewPage(LIST); }

        protected override Result InitialLoad() { return Refresh(); }

        /// <summary>Fills the view's lists: the asset type's inspection types, or the open type's parts.</summary>
        private Result Refresh()
        {
            if (ViewPath == LIST || TypeKey == 0)
            {
                InspectionTypeParts.Fill(this, "gdInspTypes", InspectionTypeParts.Load(this, m_MON_SERVINSPTYPE, "AssetType", m_AssetType));
                return Result.Success;
            }
            Result r = InspectionTypeParts.Open(InspType, TypeKey);
            InspectionTypeParts.Fill(this, "gdDetails", InspectionTypeParts.Load(this, m_MON_SERVINSPTYPE + "Detail", "InspectionType", TypeKey));
            InspectionTypeParts.Fill(this, "gdIndexes", InspectionTypeParts.Load(this, m_MON_SERVINSPTYPENDX, "InspectionType", TypeKey));
            InspectionTypeParts.Fill(this, "gdComponents", InspectionTypeParts.Load(this, CompList.GetByID("ServInspTypeComp").Moniker, "InspectionType", TypeKey));
            InspectionTypeParts.Fill(this, "gdObservations", InspectionTypeParts.Load(this, m_MON_SERVINSPTYPEOBS, "InspectionType", TypeKey));
            int obs = ((Component)Observation).Key;
            if (obs > 0) r += InspectionTypeParts.Open(Observation, obs);
            InspectionTypeParts.Fill(this, "gdSeverities", InspectionTypeParts.Load(this, m_MON_SERVINSPTYPESEV, "ObservationDefinitionKey", obs));
            return r;
        }

        public Result NewInspectionType() { return CallChildApplet(m_APP_SERVINSPINFO, new EventDelegate(OnInspTypeSaved), 0, m_AssetType); }

        /// <summary>A row of the list opens that type with its parts.</summary>
        public Result OpenInspectionType(params object[] keys)
        {
            InspectionTypeParts.Open(Observation, 0);
            Result r = InspectionTypeParts.Open(InspType, Converter.CastToInt(keys[0]));
            return r.IsSuccess ? SetViewPage(TYPE) : r;
        }

        private Result OnInspTypeSaved(params object[] values) { return OpenInspectionType(values); }

        public Result ShowInspectionTypes() { return SetViewPage(LIST); }

        public Result EditInspectionType() { return CallChildApplet(m_APP_SERVINSPINFO, null, TypeKey, m_AssetType); }
        public Result EditTypeDetail() { return CallChildApplet(m_APP_SERVINSPTYPEINFO, null, TypeKey); }
        public Result EditDetails() { return CallChildApplet(m_APP_SERVINSPTYPEDETAIL, null, TypeKey); }
        public Result EditIndexes() { return CallChildApplet(m_APP_SERVINSPTYPENDXINFO, null, TypeKey); }
        public Result EditComponents() { return CallChildApplet(m_APP_SERVINSPTYPECOMPINFO, null, TypeKey); }
        public Result EditObservations() { return CallChildApplet(m_APP_SERVINSPTYPEOBSINFO, null, TypeKey); }

        /// <summary>A row of the observations makes it the current one: its severities show.</summary>
        public Result SelectObservation(params object[] keys)
        {
            Result r = InspectionTypeParts.Open(Observation, Converter.CastToInt(keys[0]));
            return r + Refresh();
        }

        public Result EditObservation() { return ObservationRule(m_APP_SERVINSPTYPEOBSDETAIL); }
        public Result EditSeverities() { return ObservationRule(m_APP_SERVINSPTYPESEVINFO); }

        private Result ObservationRule(string applet)
        {
            int obs = ((Component)Observation).Key;
            if (obs > 0) return CallChildApplet(applet, null, obs);
            OpenMessageBox("Choose an observation first.");
            return Result.Success;
        }
    }

    /// <summary>An inspection type's name: new or changed, unique within its asset type, with its access group.</summary>
    public abstract class AssetServiceInspTypeInfoApplet : VisualApplet
    {
        protected abstract int m_InspTypeParentAccessGroupKey { get; }
        protected abstract string m_InspTypeAccessGroupPath { get; }
        protected abstract string m_MON_SERVINSPTYPE { get; }

        private int m_AssetType;

        public override Result InitView() { return InitView(0, 0); }

        public Result InitView(int typeKey, int assetType)
        {
            IComponent type = CompList.GetByID("InspType");
            Result r = InspectionTypeParts.Open(type, typeKey);
            m_AssetType = typeKey == 0 ? assetType : Converter.CastToInt(type["AssetType"]);
            return r + SetViewPage(InspectionTypeParts.PAGES + "ServiceInspTypeInfo.aspx");
        }

        public Result SaveInspectionType()
        {
            Component type = (Component)CompList.GetByID("InspType");
            if (m_AssetType == 0) { OpenMessageBox("Open an inspection type first."); return Result.Success; }
            if (!InspectionTypeParts.Has(this, type, "Code", "EBCode")) return Result.Success;
            string code = type.GetString("Code").Trim();
            ComponentCollection same = (ComponentCollection)CompList.GetByID("InspTypes");
            same.Values.Clear();
            InspectionTypeParts.Load(same, "AssetType", m_AssetType);
            foreach (Component other in same)
                if (other.Key != type.Key && code.Equals(other.GetString("Code"), StringComparison.OrdinalIgnoreCase))
                {
                    SetValidationMessage("EBCode", "An inspection type with this code already exists.");
                    return Result.Success;
                }
            type["Code"] = code;
            type["AssetType"] = m_AssetType;
            type["AccessGroupPath"] = m_InspTypeAccessGroupPath + code;
            type["ParentAccessGroupKey"] = m_InspTypeParentAccessGroupKey;
            Result r = InspectionTypeParts.Save(type);
            if (!r.IsSuccess) return r;
            type["InspectionType"] = type.Key;
            r += type.Update();
            return r + CloseModalView(true, type.Key);
        }
    }

    /// <summary>An inspection type's instructions and frequency.</summary>
    public abstract class AssetServInspTypeDetailApplet : VisualApplet
    {
        public override Result InitView() { return InitView(0); }

        public Result InitView(int typeKey)
        {
            Result r = InspectionTypeParts.Open(CompList.GetByID("InspType"), typeKey);
            return r + SetViewPage(InspectionTypeParts.PAGES + "ServInspTypeDetail.aspx");
        }

        public Result SaveTypeDetail()
        {
            IComponent type = CompList.GetByID("InspType");
            if (((Component)type).Key == 0) { OpenMessageBox("Open an inspection type first."); return Result.Success; }
            Result r = type.Update();
            return r.IsSuccess ? r + CloseModalView(true) : r;
        }
    }

    /// <summary>The parts of one inspection type that a list view shows and adds to: indexes, component types, observations, severities.</summary>
    public abstract class InspectionTypePartsApplet : VisualApplet
    {
        protected int m_ParentKey;

        /// <summary>The collection that the view lists, its new item, the value that links an item to its parent, and the view.</summary>
        internal abstract string ListId { get; }
        internal abstract string ItemId { get; }
        internal abstract string ParentName { get; }
        internal abstract string CodeName { get; }
        internal abstract string ViewName { get; }

        public override Result InitView() { return InitView(0); }

        public virtual Result InitView(int parentKey)
        {
            m_ParentKey = parentKey;
            return SetViewPage(InspectionTypeParts.PAGES + ViewName);
        }

        protected override Result InitialLoad() { return Refresh(); }

        private Result Refresh()
        {
            ComponentCollection list = (ComponentCollection)CompList.GetByID(ListId);
            list.Values.Clear();
            InspectionTypeParts.Fill(this, "gdParts", InspectionTypeParts.Load(list, ParentName, m_ParentKey));
            return Result.Success;
        }

        /// <summary>Stores the view's new item under the parent, then lists it with the others.</summary>
        public Result AddPart()
        {
            IComponent item = CompList.GetByID(ItemId);
            if (m_ParentKey == 0) { OpenMessageBox("Open an inspection type first."); return Result.Success; }
            if (!InspectionTypeParts.Has(this, item, CodeName, "EBCode")) return Result.Success;
            item[ParentName] = m_ParentKey;
            Link(item);
            ((Component)item).Key = 0;
            Result r = item.Add();
            if (r.IsSuccess) InspectionTypeParts.Open(item, 0);
            return r + Refresh();
        }

        /// <summary>Other values that link a new item to its parent.</summary>
        internal virtual void Link(IComponent item) { }
    }

    /// <summary>An inspection type's indexes.</summary>
    public abstract class AssetServiceInspIndexInfoApplet : InspectionTypePartsApplet
    {
        protected abstract int m_AssetType { get; }
        protected abstract string m_MON_SERVINSPNDX { get; }

        internal override string ListId { get { return "InspIndexes"; } }
        internal override string ItemId { get { return "InspIndex"; } }
        internal override string ParentName { get { return "InspectionType"; } }
        internal override string CodeName { get { return "IndexCode"; } }
        internal override string ViewName { get { return "ServiceInspIndexInfo.aspx"; } }

        protected override Result SetDefaultValues()
        {
            CompList.Add(NewComponent(m_MON_SERVINSPNDX), ItemId);
            return Result.Success;
        }

        internal override void Link(IComponent item) { item["AssetType"] = m_AssetType; }
    }

    /// <summary>The component types that an inspection type's observations may name.</summary>
    public abstract class AssetServiceInspCompInfoApplet : InspectionTypePartsApplet
    {
        protected abstract string m_MON_SERVTYPES { get; }

        internal override string ListId { get { return "InspTypeComps"; } }
        internal override string ItemId { get { return "InspTypeComp"; } }
        internal override string ParentName { get { return "InspectionType"; } }
        internal override string CodeName { get { return "ComponentType"; } }
        internal override string ViewName { get { return "ServiceInspCompInfo.aspx"; } }

        protected override Result SetDefaultValues()
        {
            CompList.Add(NewComponent(m_MON_SERVTYPES + "Comp"), ItemId);
            CompList.Add(NewComponent(m_MON_SERVTYPES + "CompCollection"), ListId);
            return Result.Success;
        }

        public override Result InitView(int typeKey)
        {
            return InspectionTypeParts.Open(CompList.GetByID("InspType"), typeKey) + base.InitView(typeKey);
        }
    }

    /// <summary>An inspection type's observations; a row opens what the inspections recorded for it (m_APP_SERVDETAILPOP).</summary>
    public abstract class AssetServiceInspTypeObsInfoApplet : InspectionTypePartsApplet
    {
        protected string m_CL_SERVINSPTYPEOBS = "InspTypeObservations";
        protected string m_CL_OBSERVATION = "Observation";

        protected abstract string m_MON_SERVINSPTYPEOBS { get; }
        protected abstract string m_APP_SERVDETAILPOP { get; }

        internal override string ListId { get { return m_CL_SERVINSPTYPEOBS; } }
        internal override string ItemId { get { return m_CL_OBSERVATION; } }
        internal override string ParentName { get { return "InspectionType"; } }
        internal override string CodeName { get { return "ObservationCode"; } }
        internal override string ViewName { get { return "ServiceInspTypeObsInfo.aspx"; } }

        public Result OpenObservationDetail(params object[] keys)
        {
            return CallChildApplet(m_APP_SERVDETAILPOP, null, Converter.CastToInt(keys[0]));
        }
    }

    /// <summary>One observation of an inspection type: its code and description.</summary>
    public abstract class AssetServiceInspTypeObsDetailApplet : VisualApplet
    {
        public override Result InitView() { return InitView(0); }

        public Result InitView(int obsKey)
        {
            Result r = InspectionTypeParts.Open(CompList.GetByID("InspTypeObs"), obsKey);
            return r + SetViewPage(InspectionTypeParts.PAGES + "ServiceInspTypeObsDetail.aspx");
        }

        public Result SaveObservation()
        {
            IComponent obs = CompList.GetByID("InspTypeObs");
            if (((Component)obs).Key == 0) { OpenMessageBox("Open an observation first."); return Result.Success; }
            if (!InspectionTypeParts.Has(this, obs, "ObservationCode", "EBCode")) return Result.Success;
            Result r = obs.Update();
            return r.IsSuccess ? r + CloseModalView(true) : r;
        }
    }

    /// <summary>The severities that an observation of an inspection type may be recorded with.</summary>
    public abstract class AssetServiceInspTypeObsSevInfoApplet : InspectionTypePartsApplet
    {
        protected abstract string m_MON_SERVINSPTYPEOBSEV { get; }

        internal override string ListId { get { return "ObsSeverity"; } }
        internal override string ItemId { get { return "Severity"; } }
        internal override string ParentName { get { return "ObservationDefinitionKey"; } }
        internal override string CodeName { get { return "SeverityCode"; } }
        internal override string ViewName { get { return "ServiceInspTypeObsSevInfo.aspx"; } }

        protected override Result SetDefaultValues()
        {
            CompList.Add(NewComponent(m_MON_SERVINSPTYPEOBSEV), ItemId);
            return Result.Success;
        }
    }

    /// <summary>An inspection type's details: lists them and makes new ones.</summary>
    public abstract class AssetServiceTypeDetailPageApplet : VisualApplet
    {
        protected abstract string m_APP_CREATESERVDETAIL { get; }

        private int m_TypeKey;

        public override Result InitView() { return InitView(0); }

        public Result InitView(int typeKey)
        {
            m_TypeKey = typeKey;
            return SetViewPage(InspectionTypeParts.PAGES + "ServiceTypeDetailPage.aspx");
        }

        protected override Result InitialLoad()
        {
            ComponentCollection links = (ComponentCollection)CompList.GetByID("DetailLinks");
            InspectionTypeParts.Fill(this, "gdDetails", InspectionTypeParts.Load(links, "InspectionType", m_TypeKey));
            return Result.Success;
        }

        public Result NewDetail()
        {
            if (m_TypeKey > 0) return CallChildApplet(m_APP_CREATESERVDETAIL, null, m_TypeKey);
            OpenMessageBox("Open an inspection type first.");
            return Result.Success;
        }
    }

    /// <summary>A new detail of an inspection type: the detail (code, description, page) and its link to the type.</summary>
    public abstract class AssetCreateServiceTypeDetailApplet : VisualApplet
    {
        protected abstract string m_MON_SERVINSPTYPEDETAIL { get; }
        protected abstract string m_APP_SERVDETAILPOP { get; }

        private int m_TypeKey;

        public override Result InitView() { return InitView(0); }

        public Result InitView(int typeKey)
        {
            m_TypeKey = typeKey;
            return SetViewPage(InspectionTypeParts.PAGES + "CreateServiceTypeDetail.aspx");
        }

        /// <summary>Stores the detail (added where new) and links it to the type.</summary>
        public Result SaveDetail()
        {
            Result r = StoreDetail();
            if (!r.IsSuccess || r.Severity == ResultSeverity.Warning) return r;
            IComponent detail = CompList.GetByID("ServiceInspDetail");
            IComponent link = NewComponent(m_MON_SERVINSPTYPEDETAIL);
            link["InspectionType"] = m_TypeKey;
            link["DetailKey"] = ((Component)detail).Key;
            link["DetailCode"] = detail["DetailCode"];
            link["Description"] = detail["Description"];
            r += link.Add();
            return r.IsSuccess ? r + CloseModalView(true, ((Component)detail).Key) : r;
        }

        /// <summary>Stores the detail, then shows it in the detail pop-up, as an inspection records it.</summary>
        public Result PreviewDetail()
        {
            Result r = StoreDetail();
            if (!r.IsSuccess || r.Severity == ResultSeverity.Warning) return r;
            return CallChildApplet(m_APP_SERVDETAILPOP, args => ((Component)CompList.GetByID("ServiceInspDetail")).LoadByKey(), ((Component)CompList.GetByID("ServiceInspDetail")).Key);
        }

        /// <summary>Adds the detail where new, else updates it; a warning where the type or the code is missing.</summary>
        private Result StoreDetail()
        {
            IComponent detail = CompList.GetByID("ServiceInspDetail");
            if (m_TypeKey == 0) { OpenMessageBox("Open an inspection type first."); return new Result(ResultSeverity.Warning, null); }
            if (!InspectionTypeParts.Has(this, detail, "DetailCode", "EBCode")) return new Result(ResultSeverity.Warning, null);
            return InspectionTypeParts.Save(detail);
        }
    }

    /// <summary>Picks one of the defined inspection details; the caller gets its key and the detail (under m_BIND).</summary>
    public abstract class AssetServiceDetailPageSelectApplet : VisualApplet
    {
        protected abstract string m_MONIKER { get; }
        protected abstract string m_BIND { get; }

        public override Result InitView() { return SetViewPage(InspectionTypeParts.PAGES + "ServiceDetailPageSelect.aspx"); }

        protected override Result InitialLoad()
        {
            ComponentCollection all = (ComponentCollection)NewComponent(m_MONIKER + "Collection");
            all.Load();
            InspectionTypeParts.Fill(this, "gdDetails", all);
            return Result.Success;
        }

        public Result SelectDetail(params object[] keys)
        {
            IComponent detail = NewComponent(m_MONIKER);
            Result r = InspectionTypeParts.Open(detail, Converter.CastToInt(keys[0]));
            if (!r.IsSuccess) return r;
            CompList.Add(detail, m_BIND);
            if (Parent != null) return r + CloseModalView(true, ((Component)detail).Key, detail);
            OpenMessageBox("Selected " + detail["DetailCode"] + ".");
            return r;
        }
    }
}
