/*
 * Stores links between a water main and one other asset: a main it affects, a valve that shuts it
 * off, or a storage unit it feeds. Each link class passes its moniker, its two column names and
 * the other asset's moniker to WaterMainLink. There, ChildLinks builds and caches the two linked
 * components from the keys in those columns. Load, Add and Delete first write the linked
 * components' keys back into the columns, then act on the record by both columns. The collections
 * filter on the main's column, set either directly or through SetProperty.
 */
using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A link from a water main to another asset, known by the two keys it links.</summary>
    public abstract class WaterMainLink : Component
    {
        /// <summary>
        /// Builds the main and the other asset from the keys in the m_Main and m_Other columns;
        /// m_OtherMoniker is the type made for the other asset.
        /// </summary>
        private readonly ChildLinks m_Children;
        private readonly string m_Main, m_Other, m_OtherMoniker;

        protected WaterMainLink(string moniker, string main, string other, string otherMoniker)
        {
            Moniker = moniker;
            m_Main = main;
            m_Other = other;
            m_OtherMoniker = otherMoniker;
            m_Children = new ChildLinks(this);
        }

        protected IWaterMain Main { get { return m_Children.Get<IWaterMain>("Welririx.AssetManagement.Water.WaterMain", m_Main); } }
        protected T Other<T>() where T : class, IComponent { return m_Children.Get<T>(m_OtherMoniker, m_Other); }

        /// <summary>Takes the keys that callers set on the two linked components.</summary>
        private void TakeKeys()
        {
            // Get must run before Set. If the column was changed directly, Get makes a component
            // with that key and Set writes it back unchanged. Otherwise the cached component comes
            // back with any key a caller set on it, and Set copies that key into the column. A
            // newly made component with a nonzero key is loaded first.
            m_Children.Set(m_Main, Main);
            m_Children.Set(m_Other, Other<IComponent>());
        }

        public override Result Load() { TakeKeys(); return LoadBy(m_Main, m_Other); }

        public override Result Add()
        {
            TakeKeys();
            // The link's own key is cleared before base.Add, so a key left from an earlier load or
            // add of this instance is not passed on.
            this[KeyName] = null;
            return base.Add();
        }

        /// <summary>
        /// The record is found by the pair of linked keys, not by the link's own key.
        /// </summary>
        public override Result Delete() { TakeKeys(); return DeleteBy(m_Main, m_Other); }
    }

    /// <summary>Links of one water main; SetProperty names that main by its asset type and key.</summary>
    public abstract class WaterMainLinkCollection : ComponentCollection
    {
        /// <summary>
        /// This is the column SetProperty sets; each collection returns the same column that its
        /// own setter writes.
        /// </summary>
        protected abstract string MainName { get; }

        public Result SetProperty(int assetType, int assetKey)
        {
            // Only a water main's key sets the filter. For any other asset type nothing is set,
            // yet Success is still returned. Example: (AssetType.WaterMain, 42) sets the MainName
            // column to 42.
            if (assetType == (int)AssetType.WaterMain) this[MainName] = assetKey;
            return Result.Success;
        }
    }

    /// <summary>A water main (AffectedWaterMain) that work on another (AffectingWaterMain) puts out of service.</summary>
    public interface IWaterMainAffected : IComponent
    {
        IWaterMain AffectingWaterMain { get; }
        IWaterMain AffectedWaterMain { get; }
        Result BeginTransaction();
        Result CommitTransaction();
        Result RollBackTransaction();
    }

    public class WaterMainAffected : WaterMainLink, IWaterMainAffected
    {
        /// <summary>
        /// Both columns hold water mains; WaterMain.AddAsset adds a link with the same main in
        /// both.
        /// </summary>
        public WaterMainAffected() : base("Welririx.AssetManagement.Water.WaterMainAffected", "AffectingWaterMain", "AffectedWaterMain", "Welririx.AssetManagement.Water.WaterMain") { }
        public IWaterMain AffectingWaterMain { get { return Main; } }
        public IWaterMain AffectedWaterMain { get { return Other<IWaterMain>(); } }
    }

    public interface IWaterMainAffectedCollection : IComponent, IEnumerable
    {
        int AffectingWaterMain { set; }
        int Count { get; }
        Result SetProperty(int assetType, int assetKey);
    }

    public class WaterMainAffectedCollection : WaterMainLinkCollection, IWaterMainAffectedCollection
    {
        protected override string MainName { get { return "AffectingWaterMain"; } }
        public int AffectingWaterMain { set { this["AffectingWaterMain"] = value; } }
    }

    /// <summary>A valve that shuts off a water main.</summary>
    public interface IWaterMainShutOffValve : IComponent
    {
        IWaterMain WaterMain { get; }
        IWaterValve Valve { get; }
        Result BeginTransaction();
        Result CommitTransaction();
        Result RollBackTransaction();
    }

    public class WaterMainShutOffValve : WaterMainLink, IWaterMainShutOffValve
    {
        public WaterMainShutOffValve() : base("Welririx.AssetManagement.Water.WaterMainShutOffValve", "WaterMain", "Valve", "Welririx.AssetManagement.Water.WaterValve") { }
        public IWaterMain WaterMain { get { return Main; } }
        public IWaterValve Valve { get { return Other<IWaterValve>(); } }
    }

    public interface IWaterMainShutOffValveCollection : IComponent, IEnumerable
    {
        int WaterMain { set; }
        int Count { get; }
        Result SetProperty(int assetType, int assetKey);
    }

    public class WaterMainShutOffValveCollection : WaterMainLinkCollection, IWaterMainShutOffValveCollection
    {
        protected override string MainName { get { return "WaterMain"; } }
        public int WaterMain { set { this["WaterMain"] = value; } }
    }

    /// <summary>A storage unit that a water main feeds.</summary>
    public interface IMainStorageUnit : IComponent
    {
        IWaterMain WaterMain { get; }
        IWaterStorageUnit StorageUnit { get; }
        Result BeginTransaction();
        Result CommitTransaction();
        Result RollBackTransaction();
    }

    public class MainStorageUnit : WaterMainLink, IMainStorageUnit
    {
        public MainStorageUnit() : base("Welririx.AssetManagement.Water.MainStorageUnit", "WaterMain", "StorageUnit", "Welririx.AssetManagement.Water.WaterStorageUnit") { }
        public IWaterMain WaterMain { get { return Main; } }
        public IWaterStorageUnit StorageUnit { get { return Other<IWaterStorageUnit>(); } }
    }

    public interface IMainStorageUnitCollection : IComponent, IEnumerable
    {
        int WaterMain { set; }
        int Count { get; }
        Result SetProperty(int assetType, int assetKey);
    }

    public class MainStorageUnitCollection : WaterMainLinkCollection, IMainStorageUnitCollection
    {
        protected override string MainName { get { return "WaterMain"; } }
        public int WaterMain { set { this["WaterMain"] = value; } }
    }
}
