using Welririx.AssetManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A service inspection of a water backflow preventer, keyed by its number.</summary>
    public interface IWBFServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WBFServiceInspection : ServiceInspection, IWBFServiceInspection { }

    /// <summary>A service inspection of a water well, keyed by its number.</summary>
    public interface IWELLServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WELLServiceInspection : ServiceInspection, IWELLServiceInspection { }

    /// <summary>A service inspection of a water hydrant, keyed by its number.</summary>
    public interface IWHYServiceInspectionBase
    {
        int InspectionNumber { get; set; }
    }

    public interface IWHYServiceInspection : IWHYServiceInspectionBase, IComponent { }

    public class WHYServiceInspection : ServiceInspection, IWHYServiceInspection { }

    /// <summary>A service inspection of a water meter component, keyed by its number.</summary>
    public interface IWMCServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WMCServiceInspection : ServiceInspection, IWMCServiceInspection { }

    /// <summary>A service inspection of a water meter register, keyed by its number.</summary>
    public interface IWMRServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WMRServiceInspection : ServiceInspection, IWMRServiceInspection { }

    /// <summary>A service inspection of a miscellaneous water asset, keyed by its number.</summary>
    public interface IWMSServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WMSServiceInspection : ServiceInspection, IWMSServiceInspection { }

    /// <summary>A service inspection of a water pump, keyed by its number.</summary>
    public interface IWPServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WPServiceInspection : ServiceInspection, IWPServiceInspection { }

    /// <summary>A service inspection of a water treatment plant, keyed by its number.</summary>
    public interface IWPLServiceInspectionBase
    {
        int InspectionNumber { get; set; }
    }

    public interface IWPLServiceInspection : IWPLServiceInspectionBase, IComponent { }

    public class WPLServiceInspection : ServiceInspection, IWPLServiceInspection { }

    /// <summary>A service inspection of a water pump station, keyed by its number.</summary>
    public interface IWPSServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WPSServiceInspection : ServiceInspection, IWPSServiceInspection { }

    /// <summary>A service inspection of a water service line, keyed by its number.</summary>
    public interface IWSLServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WSLServiceInspection : ServiceInspection, IWSLServiceInspection { }

    /// <summary>A service inspection of a water storage unit, keyed by its number.</summary>
    public interface IWSUServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WSUServiceInspection : ServiceInspection, IWSUServiceInspection { }

    /// <summary>A service inspection of a water valve, keyed by its number.</summary>
    public interface IWVServiceInspection : IComponent
    {
        int InspectionNumber { get; set; }
    }

    public class WVServiceInspection : ServiceInspection, IWVServiceInspection { }
}
