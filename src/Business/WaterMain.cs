using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water main: a line from the asset UnitIDAsset (of type UnitIDType) to UnitID2Asset (of type UnitID2Type).</summary>
    public interface IWaterMain : IAsset
    {
        IAssetType UnitIDType { get; set; }
        IAsset UnitIDAsset { get; set; }
        IAssetType UnitID2Type { get; set; }
        IAsset UnitID2Asset { get; set; }
        /// <summary>Tells apart mains between the same two end points.</summary>
        string ParallelLineNumber { get; set; }
        string ID2 { get; set; }
        string UnitDesc { get; set; }
        string AddressQualifier { get; set; }
        string ExpireDate { get; }
    }

    /// <summary>A water main; it is known by its end points and parallel line number, and it affects itself.</summary>
    public class WaterMain : Asset, IWaterMain
    {
        private readonly ChildLinks m_Children;

        public WaterMain() { Moniker = "Welririx.AssetManagement.Water.WaterMain"; m_Children = new ChildLinks(this); }

        public IAssetType UnitIDType { get { return m_Children.Get<IAssetType>("Welririx.AssetManagement.AssetType", "UnitIDType"); } set { m_Children.Set("UnitIDType", value); } }
        public IAsset UnitIDAsset { get { return m_Children.Get<IAsset>("Welririx.AssetManagement.Asset", "UnitIDAsset"); } set { m_Children.Set("UnitIDAsset", value); } }
        public IAssetType UnitID2Type { get { return m_Children.Get<IAssetType>("Welririx.AssetManagement.AssetType", "UnitID2Type"); } set { m_Children.Set("UnitID2Type", value); } }
        public IAsset UnitID2Asset { get { return m_Children.Get<IAsset>("Welririx.AssetManagement.Asset", "UnitID2Asset"); } set { m_Children.Set("UnitID2Asset", value); } }
        public string ParallelLineNumber { get { return GetString("ParallelLineNumber") ?? ""; } set { this["ParallelLineNumber"] = string.IsNullOrEmpty(value) ? null : value; } }
        public string ID2 { get { return GetString("ID2"); } set { this["ID2"] = value; } }
        public string UnitDesc { get { return GetString("UnitDesc"); } set { this["UnitDesc"] = value; } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
        public string ExpireDate { get { return GetString("ExpireDate"); } }

        /// <summary>The main with the same end points, end types and parallel line number.</summary>
        public override Result LoadByID()
        {
            return LoadBy("UnitIDAsset", "UnitIDType", "UnitID2Asset", "UnitID2Type", "ParallelLineNumber");
        }

        /// <summary>Adds the main, as one of the mains it affects.</summary>
        public override Result AddAsset()
        {
            Result r = base.AddAsset();
            if (r.IsSuccess)
            {
                IWaterMainAffected self = (IWaterMainAffected)ComponentFactory.Create("Welririx.AssetManagement.Water.WaterMainAffected");
                self.AffectingWaterMain.AssetKey = AssetKey;
                self.AffectedWaterMain.AssetKey = AssetKey;
                r += self.Add();
            }
            return r;
        }
    }

    /// <summary>Water mains; setting UnitIDAsset or UnitID2Asset to an asset key makes Load find the mains at that end.</summary>
    public interface IWaterMainCollection : IComponent, IEnumerable
    {
        int UnitIDAsset { set; }
        int UnitID2Asset { set; }
        Result CopyFrom(IEnumerable other);
    }

    public class WaterMainCollection : ComponentCollection, IWaterMainCollection
    {
        public int UnitIDAsset { set { this["UnitIDAsset"] = value; } }
        public int UnitID2Asset { set { this["UnitID2Asset"] = value; } }
    }
}
