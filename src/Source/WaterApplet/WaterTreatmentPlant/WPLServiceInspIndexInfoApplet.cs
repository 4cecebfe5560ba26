using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Type Index Info Applet from the Core
  /// </summary>
  public class WPLServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
  {
    #region Data Members to override an instance of Core Inspection

    // Override Base Component Class Type
    protected override int m_AssetType
    {
      // Same asset type value as WPLInspectionTypeApplet; keep them equal.
      get { return 99; }
    }
    /// <summary>
    /// Service Inspection Type Index Component Moniker
    /// </summary>
    protected override string m_MON_SERVINSPNDX
    {
      // The property is spelled NDX here; the moniker matches the one the other applets use.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeIndex"; }
    }

    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
    {
      Result res = base.SetDefaultValues();
      // Only the index collection is listed, under InspIndexes.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeIndexCollection", "InspIndexes");

      return res;
    }

    #endregion
  }
}
