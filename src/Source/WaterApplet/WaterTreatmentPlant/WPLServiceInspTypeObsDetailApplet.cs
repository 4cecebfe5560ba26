using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Observation Detail Type Page Applet from the Core
  /// </summary>
  public class WPLServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
  {
    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
			// Key InspTypeObs differs from ServInspTypeObs used in WPLInspectionTypeApplet.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation", "InspTypeObs");

      return res;
    }

    #endregion
	}
}
