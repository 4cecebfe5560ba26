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
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspections from the Core
  /// </summary>
  public class WPLUpdateServiceInspApplet : Welririx.AssetManagement.AssetUpdateServiceInspApplet
  {
    #region Data members

    // Override page url.
    
    /// <summary>
    /// Page Url
    /// </summary>
    protected override string PageUrl
    {
      // The control has to sit in the WaterTreatmentPlant folder under base.PagePath.
      get { return base.PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp.ascx"; }
    }

    /// <summary>
    /// Update Service Inspection Page Name
    /// </summary>
    protected override string m_PAGE_UPDATESERVINSPNAME
    {
      // Only the file name; keep it equal to the last segment of the URL above.
      get { return "WPLUpdateServiceInsp.ascx"; }
    }

    /// <summary>
    /// Access Group Key
    /// </summary>
    protected override string m_InspTypeAccessGroupPath
    {
	  // Same text as in the create applet, trailing slash included.
	  get { return "Asset Management/Water/Treatment Plant/Inspections/"; }
    }

    // Override Component Index history.
    
    /// <summary>
    /// Index History Component Moniker
    /// </summary>
    protected override string m_MON_INDXHIST
    {
      get { return "Welririx.AssetManagement.Water.WPLIndexHistory"; }
    }

    // Override Indexes type.

    /// <summary>
    /// Index Type Component Moniker
    /// </summary>
    protected override string m_MON_SERVINSPTYPEINDX
    {
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeIndex"; }
    }

    // Override Type Detail.
    
    /// <summary>
    /// Type Detail Component Moniker
    /// </summary>
    protected override string m_MON_SERVINSPTYPEDETAIL
    {
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeDetail"; }
    }

    // Override WPLCreateInsp Observation Applet

    /// <summary>
    /// Create Observation Applet
    /// </summary>
    protected override string m_APP_CREATEOBS
    {
      // Opens this folder's observation create applet.
      get { return "Welririx.AssetManagement.Water.WPLCreateServiceInspObsApplet"; }
    }

    /// <summary>
    /// Open Information Applet
    /// </summary>
    protected override string m_APP_INFOBUTTON
    {
      get { return "Welririx.AssetManagement.Water.WPLOpenInstructionApplet"; }
    }
    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
			// Same three entries as the first three in WPLCreateServiceInspApplet.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspection", "ServiceInsp");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLIndexHistoryCollection", "IndexHistories");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "ServiceInspType");
     
      return res;
    }

    #endregion

#region -- Swap Rules


    /// <summary>
    /// Swap Rule for Information Tab
    /// </summary>
    public Result SwapRule_Information(params object[] keys)
    {
      Result res = Result.Success;

      // keys[0] is cast to string; with no keys an IndexOutOfRangeException is thrown, and a value
      // that is not a string throws InvalidCastException.
      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Info.ascx");

      return res;
    }

    /// <summary>
    /// Swap Rule for Safety Tab
    /// </summary>
    public Result SwapRule_Safety(params object[] keys)
    {
      Result res = Result.Success;
      // Each tab loads its own control from the WaterTreatmentPlant folder.
      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Safety.ascx");
      return res;
    }

    /// <summary>
    /// Swap Rule for Attachments Tab
    /// </summary>
    public Result SwapRule_Attachments(params object[] keys)
    {
      Result res = Result.Success;

      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Attach.ascx");

      return res;
    }

    /// <summary>
    /// Swap Rule for Comments Tab
    /// </summary>
    public Result SwapRule_Comments(params object[] keys)
    {
      Result res = Result.Success;

      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Comments.ascx");

      return res;
    }

    /// <summary>
    /// Swap Rule for Usage Tab
    /// </summary>
    public Result SwapRule_Usage(params object[] keys)
    {
      Result res = Result.Success;
      
      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Usage.ascx");

      // The usage grid is refreshed only after the tab filled; its Result is combined into the one
      // returned.
      if (res.IsSuccess)
        res += this.RefreshResourceUsageGrid ();

      return res;

    }

    /// <summary>
    /// Swap Rule for Schedules Tab
    /// </summary>
    public Result SwapRule_Schedules(params object[] keys)
    {
      Result res = Result.Success;

      // Same keys[0] rule as the other tabs.
      res = FillTab(this.VContext.SourceID, (string)keys[0], PagePath + "/WaterTreatmentPlant/WPLUpdateServiceInsp_Schedules.ascx");

      return res;
    }
    #endregion
  }
}
