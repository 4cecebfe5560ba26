/*
 * Create-asset applet for water storage units. SetDefaultValues registers a new WaterStorageUnit
 * component in CompList, and InitialLoad titles the tab and fills the unit drop-downs.
 * OnNextFromCreateAsset moves on only for a valid, unused unit ID. FinishRule validates again,
 * adds the asset and its associated assets, then calls the status applet with a link to
 * WaterStorageInfoViewerApplet.
 */
using System;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.DD;
using Welririx.Common;
using Welririx.Common.Utility;
using Welririx.Json;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Property;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Address;

namespace Welririx.AssetManagement.Water
{	
	public class WaterStorageUnitApplet : AssetManagementApplet
	{        
        /// <summary>
        /// This is the key under which the unit component is stored in CompList and fetched by
        /// later steps.
        /// </summary>
        protected override string m_ASSET { get { return "WaterStorageUnit"; } }

        public override string CreatePageURL { get { return PagePath + "/WaterStorageUnit/CreateWaterStorageUnitAsset.aspx"; } }
        public override string AddPageURL { get { return PagePath + "/WaterStorageUnit/WaterStorageUnitAdd.aspx"; } }

        protected bool DoesUnitIDExist(string UnitID)
        {
            Result result = Result.Success;

            IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)NewComponent("Welririx.AssetManagement.Water.WaterStorageUnit");
            waterStorageUnit.ID = UnitID;
            result = waterStorageUnit.LoadByID();

            // Only a NoDataFound result counts as a free ID, so a successful load or any other
            // failure reports the ID as taken. Example: an ID already stored loads data, which is
            // not NoDataFound, so the method returns true. A separate component is used, which
            // leaves the one in CompList untouched.
            return !result.IsNoDataFound;
        }
        protected override Core.Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            if (result.IsSuccess)
            {
                 IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)NewComponent("Welririx.AssetManagement.Water.WaterStorageUnit");
                 // Both flags are set before the component goes into CompList, where later steps
                 // fetch it by m_ASSET.
                 waterStorageUnit.AutoLoad = false;
                 waterStorageUnit.ProcessCollectionsRecursively = true;
                 CompList.Add(waterStorageUnit, m_ASSET);
            }
            return result;
        }

        protected override Core.Result InitialLoad()
        {
            Result result = Result.Success;

            SetViewTabTitle(GetLocalString("CreateAssetTitle"));
            result = base.InitialLoad(67);

            if (result.IsSuccess)
            {
                // The boxes are filled only when the base load succeeds. Capacity uses VOLUME and
                // the other seven use LENGTH, the same as in the info viewer.
                result += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbHeightUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbThicknessUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbGroundElevUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbOverflowElevUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbCapacityUOM", "VOLUME");
                result += LoadUOMDropDownBox("ddbWaterLevelUOM", "LENGTH");
            }

            return result;
        }

        public override Core.Result OnNextFromCreateAsset()
        {
            Result result = Result.Success;

            // If page validation fails or no component is registered, Success is returned and the
            // base step is not taken.
            if (ValidatePageControls())
            {
                IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)CompList.GetByID(m_ASSET);
                if (waterStorageUnit != null)
                {   
                    // For a duplicate ID, the message goes onto the EBUnitID field and the base
                    // step is skipped.
                    if (DoesUnitIDExist(waterStorageUnit.ID))
                    {                        
                        result = Result.Success;
                        string err = "IDExists";
                        result += LoadLocalString(ref err, "IDExists");
                        SetValidationMessage("EBUnitID", err);
                    }
                    else
                    {             
                        result = base.OnNextFromCreateAsset();
                    }
                }
            }

            return result;
        }
        public Result FinishRule()
        {
            Result result = Result.Success;

            try
            {
                if (ValidatePageControls())
                {
                    result = ValidateChildApplets();
                    // The method continues only if child validation succeeded with Information
                    // severity. Any other result is returned as it is.
                    if (result.IsSuccess && result.Severity == ResultSeverity.Information)
                    {
                        IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)CompList.GetByID(m_ASSET);
                        if (waterStorageUnit != null)
                        {
                            // The ID is checked again at finish, and this time the message goes to
                            // a message box instead of the field.
                            if (DoesUnitIDExist(waterStorageUnit.ID))
                            {
                                result = Result.Success;
                                string err = "IDExists";
                                result += LoadLocalString(ref err, "IDExists");
                                OpenMessageBox(err);
                            }
                            else
                            {
                                // UpdateAssocAssets runs only if AddAsset succeeded, and it takes
                                // the AssetKey the unit holds after the add.
                                result += waterStorageUnit.AddAsset();
                                if (result.IsSuccess)
                                    result += UpdateAssocAssets(waterStorageUnit.AssetKey);

                                if (result.IsSuccess)
                                {
                                    if (!IsNewWindow)
                                    {
                                        //Return to the Home page
                                        ReturnToHomePage();
                                    }

                                    int retKey = waterStorageUnit.AssetKey;
                                    string retId = waterStorageUnit.ID;

                                    string successMessage = "SuccessAdded";
                                    result += LoadLocalString(ref successMessage, "SuccessAdded");

                                    // The status applet gets the new key, ID and localized success
                                    // text, plus the info-viewer applet class name and key.
                                    CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, true, retKey, successMessage, retId, "Welririx.AssetManagement.Water.WaterStorageInfoViewerApplet", retKey);

                                    IsClean = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // An exception at any step shows an error box, and the result is returned as last
                // assigned.
                OpenErrorBox(err);
            }

            return result;
        }
	}
}
