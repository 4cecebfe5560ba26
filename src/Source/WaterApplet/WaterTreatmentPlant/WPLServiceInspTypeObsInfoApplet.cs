using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspection Type Observation Info Applet from the Core
  /// </summary>
  public class WPLServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
	{
		#region Data Members to override an instance of Core Inspection Type Observation Info Applet

		// Override Type Observation Component Moniker
    
    /// <summary>
    /// Type observation Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation"; }
		}

		// Override service Type Observation Pop
    
    /// <summary>
    /// Observation Detail Pop Applet
    /// </summary>
    protected override string m_APP_SERVDETAILPOP
		{
			// The observation pop-up, not the detail pop-up used for type details.
			get { return "Welririx.AssetManagement.Water.WPLServiceObsDetailPopApplet"; }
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
      // Keys come from base constants rather than literals, so they follow whatever the base
      // defines.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
      // The single observation goes under m_CL_OBSERVATION, next to the collection above.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation", m_CL_OBSERVATION);

      return res;
    }

    #endregion
  }
}
