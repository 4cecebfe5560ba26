using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Inspection Type Component Applet from the Core
  /// </summary>
  public class WPLServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
  {
    #region Data Members to override an instance of Core Inspection Component Info Applet

    // Override Base Component Class Type
    /// <summary>
    /// Assets Component Moniker
    /// </summary>
    protected override string m_MON_SERVTYPES
    {
      // The type moniker; it is also added to the list below under InspType.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionType"; }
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
			// Same moniker and key as WPLServInspTypeDetailApplet.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "InspType");

      return res;
    }

    #endregion
  }
}
