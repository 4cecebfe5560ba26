using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Type detail Applet from the Core
  /// </summary>
  public class WPLServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
  {
    #region Data Members to override an instance of Core Inspection Type detail Applet

    // Override Data Services detail Component Moniker
    protected override string m_MON_SERVINSPDETAIL
    {
      // Both this class and WPLServiceObsDetailPopApplet point at the same page select and create
      // detail applets.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionDetail"; }
    }

    // Override service inspection select detail Applet

    protected override string m_APP_SERVINSPDETAILPAGESEL
    {
      // This applet binds to WPLServiceInspectionDetail.
      get { return "Welririx.AssetManagement.Water.WPLServiceDetailPageSelectApplet"; }
    }

    // Override Create service inspection detail Applet

    protected override string m_APP_SERVINSPCREATEDETAIL
    {
      // Opens this folder's type detail create applet.
      get { return "Welririx.AssetManagement.Water.WPLCreateServiceTypeDetailApplet"; }
    }
    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
      // Same moniker and key as WPLCreateServiceTypeDetailApplet adds.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionDetail", "ServiceInspDetail");

      return res;
    }

    #endregion
  }
}
