using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Meta;
using Welririx.Core.Meta.ComponentSystem;
using Welririx.Core.Persistence;
using Welririx.Core.Search;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

#pragma warning disable 612

namespace Welririx.AssetManagement.Water
{
/// <summary>
/// Drives creation of a water well. It rejects duplicate unit IDs, adds the asset, links its
/// associated assets, then opens the status applet.
/// </summary>
public class WaterWellApplet : Welririx.AssetManagement.AssetManagementApplet
{
    #region CODESPACES

    /// <summary>
    /// The m_ ASSET moniker.
    /// </summary>
    protected override string m_ASSET { get { return "WaterWell"; } }

    /// <summary>
    /// Gets the create page URL.
    /// </summary>
    public override string CreatePageURL
    {        
        // This property is the url reference to the web page where assets of this type are created.
        get { return PagePath + "/WaterWell/CreateWaterWellAsset.aspx";}
    }

    /// <summary>
    /// Gets the add page URL.
    /// </summary>
    public override string AddPageURL
    {        
        // This property is the url reference to the web page where additional assets can be created.
        get { return PagePath + "/WaterWell/WaterWellAdd.aspx";}
    } 
    #endregion CODESPACES

    #region INCLUDE FOR APPLETS

    /// <summary>
    /// Determines whether [is unit ID exist] [the specified unit I d].
    /// </summary>
    /// <param name="UnitID">The unit I d.</param>
    /// <returns><c>true</c> if [is unit ID exist] [the specified unit I d]; otherwise, <c>false</c>.</returns>
    // Checks to see whether the properties identifier has been entered before.
    protected bool DoesUnitIDExist(string UnitID)
    {
        Result res = Result.Success;
        // A new component is built for each check, so the lookup never alters the well held in
        // CompList.
        IWaterWell WaterWell = (IWaterWell)NewComponent("Welririx.AssetManagement.Water.WaterWell");
        WaterWell.ID = UnitID;
        res = WaterWell.LoadByID();
        // Any result other than no-data counts as existing. A load that fails for another reason
        // also reports the ID as taken and blocks creation.
        return (!res.IsNoDataFound);
    }
    /// <summary>
    /// Sets the default values.
    /// </summary>
    /// <returns>Result.</returns>
    // This can be edited to set default prompted and searchable fields 
    // as well as default search search critera.
    protected override Result SetDefaultValues()
    {
        Result res = base.SetDefaultValues();
        if (res.IsSuccess)
        {
            IWaterWell WaterWell = (IWaterWell)NewComponent("Welririx.AssetManagement.Water.WaterWell");
            // Auto loading is turned off because this component holds a new well that is filled
            // from the page, not an existing record.
            WaterWell.AutoLoad = false;
            WaterWell.ProcessCollectionsRecursively = true;
            // Registered under m_ASSET, the key the Next and Finish rules use to fetch it back
            // with CompList.GetByID.
            CompList.Add(WaterWell, m_ASSET);
        }        
        return res;
    }//-----------------------------------------------------------------------------

    /// <summary>
    /// Initials the load.
    /// </summary>
    /// <returns>Result.</returns>
    // This method is called by the base class after the page has been loaded 
    // an d initially set up.
    protected override Result InitialLoad()
    {
        Result res = Result.Success;

        SetViewTabTitle(GetLocalString("CreateAssetTitle"));
			
        res = base.InitialLoad(40);

        if(res.IsSuccess)
        {
            // Each name must match a drop-down on the page; the second argument picks the unit
            // category. += keeps any failure while the remaining lists still load.
            res += LoadUOMDropDownBox("ddbWellDepthUOM", "LENGTH");
					
            // These three names have no UOM suffix, unlike the others, but they must still match
            // the control IDs exactly.
            res += LoadUOMDropDownBox("ddbCasingDepth", "LENGTH");
            res += LoadUOMDropDownBox("ddbCasingDiameter", "LENGTH");
            res += LoadUOMDropDownBox("ddbStdWaterLevel", "LENGTH");
            res += LoadUOMDropDownBox("ddbPumpingTimeUOM", "TIME");
            res += LoadUOMDropDownBox("ddbDrawdownUOM", "LENGTH");

        }
        return res;
    }//-----------------------------------------------------------------------------

    #region RULES
    #region CREATE ASSET TAB

    /// <summary>
    /// Handles the <see cref="E:NextFromCreateAsset" /> event.
    /// </summary>
    /// <returns>Result.</returns>
    // Called when the user clicks the Next Button on the Add Asset Tab.
    // This method performs a search for the asset with the defined criteria.
    public override Result OnNextFromCreateAsset()
    {
        Result res = Result.Success;

        // If validation fails or no well is in CompList, res stays Success and the base step is
        // never called, so the wizard does not advance.
        if( ValidatePageControls() )
        {
            IWaterWell WaterWell = (IWaterWell)CompList.GetByID(m_ASSET);

            if (WaterWell != null)
            {
                if (DoesUnitIDExist(WaterWell.ID))
                {
                    // Reset to Success so the duplicate shows as a field message on EBUnitID, not
                    // as a failed result. Skipping the base call keeps the user on this tab.
                    res = Result.Success;
                    string errorMessage = "IDExists";
                    // errorMessage is preset to the key and passed by ref for LoadLocalString to
                    // replace with localized text.
                    res += LoadLocalString(ref errorMessage, "IDExists");
                    SetValidationMessage("EBUnitID", errorMessage);
                }
                else
                {
                    res = base.OnNextFromCreateAsset();
                }
            }
        }

        return res;
    }//-----------------------------------------------------------------------------
    #endregion CREATE ASSET TAB
        #region ADDASSET TAB

    /// <summary>
    /// Called when the user clicks the Finish button (add an asset)
    /// </summary>
    /// <returns>Returns Result</returns>
    // Called when the user clicks the Finish Button (Adding an Asset).
    public Result FinishRule()
    {
        Result res = Result.Success;
        try
        {
            if (ValidatePageControls())
            {
                res = ValidateChildApplets();
                // Goes on only when the child applets return success at Information severity. A
                // success at any other severity stops here without a message.
                if (res.IsSuccess && res.Severity == ResultSeverity.Information)
                {
                    IWaterWell WaterWell = (IWaterWell) CompList.GetByID(m_ASSET);

                    if (WaterWell != null)
                    {
                        // The ID is checked again at Finish, because the check at Next does not
                        // cover the time until the save.
                        if (DoesUnitIDExist(WaterWell.ID))
                        {
                            res = Result.Success;
                            string message = "IDExists";
                            res += LoadLocalString(ref message, "IDExists");
                            OpenMessageBox(message);
                        }
                        else
                        {
                            res = WaterWell.AddAsset();

                            if (res.IsSuccess)
                            {
                                // Associated assets are linked only after AddAsset succeeds, since
                                // they need the new AssetKey.
                                res += this.UpdateAssocAssets(WaterWell.AssetKey);
                            }
							
                            if (res.IsSuccess)
                            {
                                // In the same window, the return to the home page is requested
                                // before the status applet is launched.
                                if (!IsNewWindow)
                                {
                                    ReturnToHomePage();
                                }

                                // Key and ID are copied out for the status applet, which also gets
                                // the info viewer applet name so the new well can be opened from
                                // it.
                                int newAssetKey = WaterWell.AssetKey;
                                string newAssetID = WaterWell.ID;
                                string successMessage = "SuccessAdded";
                                res += LoadLocalString(ref successMessage, "SuccessAdded");
                                // Launch the applet (which opens the window) 
                                CallChildApplet( "Welririx.AssetManagement.AssetManagementStatusApplet",
                                    null,
                                    true, newAssetKey, successMessage, newAssetID,
                                    "Welririx.AssetManagement.Water.WaterWellInfoViewerApplet", newAssetKey );

                                // Marked clean only on the success path. A duplicate or failed add
                                // leaves the page marked as changed.
                                IsClean = true;
                            }
                        }
                    }
                }
            }
        }
        catch(Exception excp)
        {
            // The exception is shown and not rethrown, and res keeps its value from before the
            // throw, which may still be Success.
            OpenErrorBox(excp);
        }

        return res;
    }//-----------------------------------------------------------------------------

    #endregion ADDASSET TAB
    #endregion RULES

    #endregion INCLUDE FOR APPLETS
}
}
