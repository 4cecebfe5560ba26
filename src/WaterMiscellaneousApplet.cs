/*
 * Drives the create-asset wizard for a water miscellaneous asset. SetDefaultValues registers a
 * WaterMiscellaneous component, and InitialLoad fills the unit-of-measure drop-downs.
 * OnNextFromCreateAsset checks the unit ID before moving on, and FinishRule validates, adds the
 * asset, updates associated assets and opens a status applet. Both steps reject an ID that already
 * loads from storage by setting a validation message on EBUnitID, and neither step advances in
 * that case.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Error;
using Welririx.AssetManagement;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.Property;
using Welririx.Address;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WaterMiscellaneousApplet.
	/// </summary>
	public class WaterMiscellaneousApplet : AssetManagementApplet
	{
        /// <summary>
        /// Registration ID used with CompList.Add and GetByID throughout this class.
        /// </summary>
        protected override string m_ASSET
        {
            get { return "WaterMiscellaneous"; }
        }

        public override string CreatePageURL
        {
            get { return PagePath + "/WaterMiscellaneous/CreateWaterMiscellaneousAsset.aspx"; }
        }

        public  override string AddPageURL
        {
            get
            {
               
                return PagePath + "/WaterMiscellaneous/WaterMiscellaneousAdd.aspx";
                
            }
        }

        /// <summary>
        /// Loads a fresh component by ID and reports whether anything came back. Only a
        /// no-data-found result counts as free; any other result, including a failed load, counts
        /// as an existing ID and blocks the add.
        /// </summary>
        protected bool DoesUnitIDExist(string UnitID)
        {
            Result result = Result.Success;

            IWaterMiscellaneous misc = (IWaterMiscellaneous)NewComponent("Welririx.AssetManagement.Water.WaterMiscellaneous");
            misc.ID = UnitID;

            result = misc.LoadByID();
            return !result.IsNoDataFound;

        }//End of DoesUnitIDExist        

        /// <summary>
        /// Constructs an instance of the "WaterMiscellaneous" object component.
        /// </summary>
        protected override Result  SetDefaultValues()
        {
            //BUS366, Start
            Result theResult =base.SetDefaultValues(); 
            if (theResult.IsSuccess)
            {
                // The component is created only when the base defaults succeeded; otherwise
                // GetByID finds nothing, and the null checks in the Next and Finish steps skip
                // their work.
                IWaterMiscellaneous ms = (IWaterMiscellaneous)NewComponent("Welririx.AssetManagement.Water.WaterMiscellaneous"); ;
                ms.AutoLoad = false;
                ms.ProcessCollectionsRecursively = true;
                CompList.Add(ms, m_ASSET);
            }
            return theResult;
            //BUS366, End
        }

        //Load data for page and set default values
        protected override Result  InitialLoad()
        {
            Result theResult = Result.Success;

            //Set Custom Title
            SetViewTabTitle(GetLocalString("CreateAssetTitle"));

            // The base load runs with the WaterMiscellaneous asset type, and the drop-downs are
            // filled only if it succeeds.
            theResult = base.InitialLoad((int)AssetType.WaterMiscellaneous);

            //Load controls if we don't have an error
            if (theResult.IsSuccess)
            {
                // Each result is added to the total, so one failing drop-down does not stop the
                // others. Six drop-downs use the LENGTH category and the weight drop-down uses
                // WEIGHT.
                theResult += LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
                theResult += LoadUOMDropDownBox("ddbWidthUOM", "LENGTH");
                theResult += LoadUOMDropDownBox("ddbHeightUOM", "LENGTH");
                theResult += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
                theResult += LoadUOMDropDownBox("ddbWeightUOM", "WEIGHT");
                theResult += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
                theResult += LoadUOMDropDownBox("ddbElevationUOM", "LENGTH");
            }
            return theResult;
        }

        public override Result  OnNextFromCreateAsset()
        {
            Result theResult = Result.Success;

            // If page validation fails, the method returns Success without calling the base.
            if (ValidatePageControls())
            {
                //Get instance of our object
                IWaterMiscellaneous misc = (IWaterMiscellaneous)CompList.GetByID(m_ASSET);

                if (misc != null)
                {
                    if (DoesUnitIDExist(misc.ID))
                    {
                        // The result is reset so the duplicate appears only as a field message.
                        // errorMessage starts as the key text and is passed by ref so
                        // LoadLocalString can replace it.
                        theResult = Result.Success;
                        string errorMessage = "IDExists";
                        theResult += LoadLocalString(ref errorMessage, "IDExists");
                        SetValidationMessage("EBUnitID", errorMessage);

                    }
                    else
                    {
                        theResult = base.OnNextFromCreateAsset();
                    }
                }

            }
            return theResult;
        }//OnNextFromCreateAsset

        /// <summary>
        /// Event handler for FinishRule.
        /// </summary>
        public Result  FinishRule()
        {
            Result theResult = Result.Success;

            try
            {
                //Server side validation to ensure that required fields are not empty.
                if (ValidatePageControls())
                {
                    //Validate Child Applets first
                    theResult = ValidateChildApplets();

                    // Continues only when the child applets validated with neither warnings nor
                    // errors.
                    if (theResult.IsSuccess && theResult.Severity == ResultSeverity.Success)
                    {
                        //Get instance of our object
                        IWaterMiscellaneous misc = (IWaterMiscellaneous)CompList.GetByID(m_ASSET);

                        if (misc != null)
                        {
                            if (DoesUnitIDExist(misc.ID))
                            {
                                theResult = Result.Success;
                                string errorMessage = "IDExists";
                                theResult += LoadLocalString(ref errorMessage, "IDExists");
                                SetValidationMessage("EBUnitID", errorMessage);
                                // Unlike the Next step, the duplicate ID is also shown in a
                                // message box here.
                                OpenMessageBox(errorMessage);
                            }
                            else
                            {
                                // misc.AssetKey is read after AddAsset and passed both to
                                // UpdateAssocAssets and to the status applet.
                                theResult += misc.AddAsset();
                                
                                if (theResult.IsSuccess)
                                    theResult += UpdateAssocAssets(misc.AssetKey);
                                
                                if (theResult.IsSuccess)
                                {
                                    //Close this page and go back to the calling page.
                                    if (!IsNewWindow)
                                    {
                                        // Runs before the status applet is called, and only when
                                        // the wizard is not in its own window.
                                        ReturnToHomePage();
                                    }

                                    int assetKey = misc.AssetKey;
                                    string assetid = misc.ID;
                                    string strSuccessMessage = "SuccessAdded";
                                    theResult += LoadLocalString(ref strSuccessMessage, "SuccessAdded");
                                    // The status applet receives the new key, the localized
                                    // success message, the asset ID, and the info viewer applet to
                                    // open with that key.
                                    CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet",
                                            null,
                                            true,
                                            assetKey,
                                            strSuccessMessage, assetid,
                                            "Welririx.AssetManagement.Water.WaterMiscellaneousInfoViewerApplet", assetKey);
                                    // Set only on the fully successful path.
                                    this.IsClean = true;
                                }
                            }
                        }      //end outer if

                    }  //end if
                }
            }
            catch (Exception ex)
            {
                // The exception is shown, and the returned result is whatever had accumulated
                // before the throw.
                OpenErrorBox(ex);
            }
            return theResult;
        }//FinishRule

    }   //End of WaterMiscellaneousApplet

}
