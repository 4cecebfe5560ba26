using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.AppletServices;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Type detail Applet from the Core
  /// </summary>
  public class WPLServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
  {
    #region Data Members to override an instance of Core Inspection observation detail Applet

    // Override Data Services detail Component Moniker
    protected override string m_MON_SERVINSPOBS
    {
      // Observation moniker; the two applets below are the same ones WPLServiceDetailPopApplet
      // uses.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionObservation"; }
    }

    // Override service inspection select detail Applet

    protected override string m_APP_SERVINSPDETAILPAGESEL
    {
      get { return "Welririx.AssetManagement.Water.WPLServiceDetailPageSelectApplet"; }
    }

    // Override Create service inspection detail Applet

    protected override string m_APP_SERVINSPCREATEDETAIL
    {
      // Opens the type detail create applet, shared with the detail pop-up.
      get { return "Welririx.AssetManagement.Water.WPLCreateServiceTypeDetailApplet"; }
    }
    #endregion
  }
}
