using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A backflow preventer on a service line.</summary>
    public interface IWaterBackflowPreventer : IAsset
    {
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
    }

    public class WaterBackflowPreventer : Asset, IWaterBackflowPreventer
    {
        public WaterBackflowPreventer() { Moniker = "Welririx.AssetManagement.Water.WaterBackflowPreventer"; }
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
    }

    /// <summary>Backflow preventers; setting ServiceLine makes Load find those on that service line.</summary>
    public interface IWaterBackflowPreventerCollection : IComponent, IEnumerable
    {
        int ServiceLine { set; }
        int Count { get; }
    }

    public class WaterBackflowPreventerCollection : ComponentCollection, IWaterBackflowPreventerCollection
    {
        public int ServiceLine { set { this["ServiceLine"] = value; } }
    }

    /// <summary>Water valves; setting ServiceLine makes Load find the valves on that service line.</summary>
    public interface IWaterValveCollection : IComponent, IEnumerable
    {
        int ServiceLine { set; }
        int Count { get; }
    }

    public class WaterValveCollection : ComponentCollection, IWaterValveCollection
    {
        public int ServiceLine { set { this["ServiceLine"] = value; } }
    }
}
