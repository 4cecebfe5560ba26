using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.AppletServices;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Types from the Core
  /// </summary>
  public class WPLServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
  {
    #region Data Members to override an instance of Core Inspection Information

    /// <summary>
    /// Moniker (override)
    /// </summary>
    protected override string m_MONIKER
    {
      // The binding below has to match this moniker's class name.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionDetail"; }
    }

    /// <summary>
    /// Binding (override)
    /// </summary>
    protected override string m_BIND
    {
      // The bare class name from the moniker, with no namespace.
      get { return "WPLServiceInspectionDetail"; }
    }

    #endregion
  }
}
