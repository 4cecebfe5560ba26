using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspection Type Observation Info Applet from the Core
  /// </summary>
  public class WPLServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
  {
    #region Data Members to override an instance of Core Inspection Type Observation Severity Info Applet

    /// <summary>
    /// Type observation sev Component Moniker
    /// </summary>
    protected override string m_MON_SERVINSPTYPEOBSEV
    {
      // Same severity moniker as WPLInspectionTypeApplet returns.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity"; }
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
			// Only the severity collection is listed, under ObsSeverity; no single severity entry
			// is added.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverityCollection", "ObsSeverity");
      return res;
    }

    #endregion
  }
}
