using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Controls;
using Welririx.UI.AppletServices;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspections from the Core
  /// </summary>
  public class WPLLookupServiceInspApplet : Welririx.AssetManagement.LookupServiceInspApplet
  {
    #region Data members

    /// <summary>
    /// Page URL
    /// </summary>
    protected override string PageUrl
    {
      // The control has to sit in the WaterTreatmentPlant folder under base.PagePath.
      get { return base.PagePath + "/WaterTreatmentPlant/WPLLookupServiceInsp.ascx"; }
    }

    // Override Asset Type
    /// <summary>
    /// Type of Asset
    /// </summary>
	  protected override int m_AssetType
	  {
      // Same asset type value as WPLInspectionTypeApplet; the two must agree.
      get { return 99; }
    }

    #endregion

    #region DeleteInspection

    /// <summary>
    /// Delete Inspection
    /// </summary>
    /// <returns>True when successfull</returns>
    protected override Result DeleteInspection(int InspKey)
    {
      Result res = Result.Success;
      // Built from the Water moniker so the delete reaches the Water inspection.
      IWPLServiceInspection inspObject = (IWPLServiceInspection)this.NewComponent("Welririx.AssetManagement.Water.WPLServiceInspection", CurrentUser);
      ((IWPLServiceInspectionBase)inspObject).InspectionNumber = InspKey;
      // Loads the inspection by the key set just above.
      res = ((IComponent)inspObject).LoadByKey();
      // Delete runs only when the load succeeded and found a row; otherwise the load Result,
      // no-data included, is returned unchanged.
      if (res.IsSuccess && !res.IsNoDataFound)
        res = ((IComponent)inspObject).Delete();
      return res;
    }
    #endregion
  }
}
