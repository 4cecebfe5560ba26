using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.AppletServices;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement.AddressApplet;
using Welririx.AssetManagement.EntityObject.Interface;
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspections from the Core
  /// </summary>
  public class WPLCreateServiceInspObsApplet : Welririx.AssetManagement.AssetCreateServiceInspObsApplet
  {
    #region Data members

    // Override Severity Search Applet
    
    /// <summary>
    /// Observation Severity Search Applet
    /// </summary>
	  protected override string m_APP_SEVERSEARCH
	  {
		  // Same applet names as in WPLCreateServiceInspApplet; change them in both places.
		  get { return "Welririx.AssetManagement.Water.WPLServiceObsSeveritySearchApplet"; }
	  }

    // Override Observation Search Applet
    
    /// <summary>
    /// Observation Search Applet
    /// </summary>
	  protected override string m_APP_OBSSEARCH
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceObsSearchApplet"; }
	  }

    // Override Component Search Applet
    
    /// <summary>
    /// Component Type Search Applet
    /// </summary>
	  protected override string m_APP_COMPTYPESEARCH
	  {
		  get { return "Welririx.AssetManagement.Water.WPLCompTypeSearchApplet"; }
	  }

    // Override Type Observation
    
    /// <summary>
    /// Service Inspection Observation Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPEOBS
	  {
		  // Type observation and severity monikers match those in WPLInspectionTypeApplet.
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation"; }
	  }

    // Override Type Observation Sev
    
    /// <summary>
    /// Service Inspection Observation Severity Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPESEV
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity"; }
	  }

    // Override Service Inspections
    
    /// <summary>
    /// Service Inspection Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSP
	  {
		  // The inspection moniker itself, not the inspection type.
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspection"; }
	  }

    // Override Sampling Units 
    
    /// <summary>
    /// Sampling Units Component Moniker
    /// </summary>
	  protected override string m_MON_SAMPLEUNIT
	  {
		  get { return "Welririx.AssetManagement.Water.WPLInspectionSampleUnit"; }
	  }

    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the returned Result is the base one only.
			Result res = base.SetDefaultValues();
			// Only the observation is added here, under the same key that
			// WPLCreateServiceInspApplet uses.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionObservation", "ServiceInspObservation");

      return res;
    }

    #endregion

  }
}
