using Welririx.AssetManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A service inspection of a water node (moniker Welririx.AssetManagement.Water.WNDServiceInspection), keyed by its number.</summary>
    public interface IWNDServiceInspectionBase
    {
        int InspectionNumber { get; set; }
    }

    public interface IWNDServiceInspection : IWNDServiceInspectionBase, IComponent { }

    public class WNDServiceInspection : ServiceInspection, IWNDServiceInspection { }

    /// <summary>A service inspection of a water main.</summary>
    public interface IWMNServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WMNServiceInspection : ServiceInspection, IWMNServiceInspection { }

    /// <summary>A service inspection of a water meter.</summary>
    public interface IWMTRServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WMTRServiceInspection : ServiceInspection, IWMTRServiceInspection { }
}
