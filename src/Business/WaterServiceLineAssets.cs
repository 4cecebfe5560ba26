using System.Collections;
using Welririx.AssetManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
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
