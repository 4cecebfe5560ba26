using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.AppletServices;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement.AddressApplet;
using Welririx.AssetManagement.EntityObject.Interface;
using Welririx.Security;
using Welririx.UI.Web;
using Welririx.Common.Assets;
using Welririx.UI.MultiPartService;
using Welririx.Common.DataContract;
using Welririx.Security.Authorization;
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspections from the Core
  /// </summary>
  public class WPLCreateServiceInspApplet : Welririx.AssetManagement.AssetCreateServiceInspApplet
  {
    #region Data members

    /// <summary>
    /// Create Service Inspection Page
    /// </summary>
    protected override string m_PAGE_CREATESERVINSP
    {
      // Built on base.PagePath, so the page has to sit in the WaterTreatmentPlant folder under
      // that path.
      get { return base.PagePath + "/WaterTreatmentPlant/WPLCreateServiceInspection.aspx"; }
    }

    /// <summary>
    /// Create Service Inspection Page Name
    /// </summary>
    protected override string m_PAGE_CREATESERVINSPNAME
    {
      // Only the file name; keep it equal to the last segment of the path above.
      get { return "WPLCreateServiceInspection.aspx"; }
    }

    // Override Asset Name
    /// <summary>
    /// Asset Name
    /// </summary>
    protected override string m_ASSETNAME
    {
      // Display text with spaces and capitals; m_ASSETTYPE below is the lowercase form with no
      // spaces.
      get { return "Water Treatment Plant"; }
	}

    // Override old type
    /// <summary>
    /// Asset Type
    /// </summary>
    protected override string m_ASSETTYPE
    {
      // Lowercase with no spaces, unlike the display name above.
      get { return "watertreatmentplant"; }
    }

    /// <summary>
    /// Access Group Key
    /// </summary>
    protected override string m_InspTypeAccessGroupPath
    {
      // Ends with a slash; the same text is returned by WPLUpdateServiceInspApplet and
      // WPLServiceInspTypeInfoApplet, so all three change together.
      get { return "Asset Management/Water/Treatment Plant/Inspections/"; }
    }

    // Override Service Inspection Type
    /// <summary>
    /// Service Inspection Type Component Moniker
    /// </summary>
    protected override string m_MON_SERVINSPTYPE
    {
      // Every moniker here names a Water class by string, so a class rename needs the matching
      // string changed by hand.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionType"; }
    }

    // Override Service Inspection Type Detail
    /// <summary>
    /// Service Inspection Type Detail Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPEDETAIL
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeDetail"; }
	  }

    // Override Service Inspection
    /// <summary>
    /// Service Inspection Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSP
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspection"; }
	  }

    // Override Index History 
    /// <summary>
    /// Index History Component Moniker
    /// </summary>
	  protected override string m_MON_INDXHIST
	  {
		  get { return "Welririx.AssetManagement.Water.WPLIndexHistory"; }
	  }

    // Override Type Index
    /// <summary>
    /// Type Index Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPEINDX
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeIndex"; }
	  }

    // Override Type Observation
    /// <summary>
    /// Type Observation Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPEOBS
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation"; }
	  }

    // Override Type Observation Sev
    /// <summary>
    /// Type Observation Severity Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPTYPESEV
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity"; }
	  }

    // Override Observation
    /// <summary>
    /// Service Inspection Observation Component Moniker
    /// </summary>
	  protected override string m_MON_SERVINSPOBS
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionObservation"; }
	  }

    // Override Sampling Units
    /// <summary>
    /// Inspection Sample Unit Component Moniker
    /// </summary>
	  protected override string m_MON_SAMPLEUNIT
	  {
		  get { return "Welririx.AssetManagement.Water.WPLInspectionSampleUnit"; }
	  }

    // Override Update Applet
    /// <summary>
    /// Service Inspection Update Applet
    /// </summary>
	  protected override string m_APP_INFOVIEWER
	  {
		  // The applet that opens when an inspection is viewed; it is the Water update applet in
		  // this folder.
		  get { return "Welririx.AssetManagement.Water.WPLUpdateServiceInspApplet"; }
	  }

    /// <summary>
    /// Open information Update Applet
    /// </summary>
	  protected override string m_APP_INFOBUTTON
	  {
		  // The same open-instruction applet is returned by WPLUpdateServiceInspApplet.
		  get { return "Welririx.AssetManagement.Water.WPLOpenInstructionApplet"; }
	  }
    // Override Severity Search Applet
    /// <summary>
    /// Observation Severity Search Applet
    /// </summary>
	  protected override string m_APP_SEVERSEARCH
	  {
		  // These three search applets are also returned by WPLCreateServiceInspObsApplet; keep
		  // both classes in step.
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

    // Override Component Type Search Applet
    /// <summary>
    /// Component Type Search Applet
    /// </summary>
	  protected override string m_APP_COMPTYPESEARCH
	  {
		  // Names this folder's own component type search applet.
		  get { return "Welririx.AssetManagement.Water.WPLCompTypeSearchApplet"; }
	  }

    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults are set first so the entries below join the list the base has built;
			// the Result returned is the base one, since the Add calls do not change it.
			Result res = base.SetDefaultValues();
			// Each entry pairs a moniker with the key it is listed under.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspection", "ServiceInsp");
			// Collection monikers back the plural keys, for example IndexHistories.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLIndexHistoryCollection", "IndexHistories");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "ServiceInspType");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionObservationCollection", "ServiceInspObservations");
			// The same moniker and key are added in WPLCreateServiceInspObsApplet.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionObservation", "ServiceInspObservation");

      return res;
    }

    #endregion

  }
}
