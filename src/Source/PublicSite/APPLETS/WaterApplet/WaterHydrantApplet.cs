/*
 * Drives the creation of a water hydrant asset within an asset management wizard. It supplies the
 * asset key and page URLs, and places one hydrant component in the shared component list. It fills
 * the unit-of-measure dropdowns on first load and blocks both the Next step and the Finish step
 * when the entered unit ID already loads from storage. OnNextFromCreateAsset and FinishRule both
 * read the component that SetDefaultValues stored under m_ASSET, and when it is missing they do
 * nothing. A successful finish adds the asset, updates its associated assets, and then opens a
 * status applet that links to the hydrant info viewer.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.Core.Exceptions;
using Welririx.Platform;
using Welririx.Common;
using Welririx.Core.Logging;
using Welririx.Core.Business;
using Welririx.Core.Query;
using Welririx.UI.Web.ServerControls;
using Welririx.Address;

namespace Welririx.AssetManagement.Water
{
    public class WaterHydrantApplet : AssetManagementApplet
    {
        /// <summary>
        /// Key under which the hydrant component is stored in CompList; the literal lookup in
        /// OnNextFromCreateAsset must match it.
        /// </summary>
        protected override string m_ASSET
        {
            get { return "WaterHydrant"; }
        }

        public override string CreatePageURL
        {
            get
            {
                return PagePath + "/WaterHydrant/CreateWaterHydrantAsset.aspx";
            }
        }

        public override string AddPageURL
        {
            get
            {
                return PagePath + "/WaterHydrant/WaterHydrantAdd.aspx";
            }
        }

        /// <summary>
        /// Loads a temporary hydrant by the given ID. Any result other than no-data-found counts as
        /// existing, so a failed load also returns true.
        /// </summary>
        protected bool DoesUnitIDExist(string UnitID)
        {
            Result result = Result.Success;
            
			IWaterHydrant waterHydrant = (IWaterHydrant)NewComponent("Welririx.AssetManagement.Water.WaterHydrant");

            waterHydrant.ID = UnitID;
            result = waterHydrant.LoadByID();

            return !result.IsNoDataFound;    
        }

        protected override Result SetDefaultValues()
        {
	          Result mResult = base.SetDefaultValues();

            // The component is added only when absent, so later calls keep the same instance and
            // whatever it already holds.
            if (CompList.GetByID(m_ASSET) == null)
            {
                IWaterHydrant waterHydrant = (IWaterHydrant)ServerApplication.NewComponent("Welririx.AssetManagement.Water.WaterHydrant", null, CurrentUser);
                waterHydrant.ProcessCollectionsRecursively = true;
                CompList.Add(waterHydrant, m_ASSET);
            }
            
            return mResult;
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            SetViewTabTitle(GetLocalString("CreateAssetTitle"));
            // The unit-of-measure dropdowns are loaded only after a successful base load, and each
            // load's result is accumulated into the returned result.
            result = InitialLoad(12);

            if (result.IsSuccess)
            {
                result += LoadUOMDropDownBox("ddbHeightUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbBarrelSizeUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbOutletSizeUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbFeederLengthUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbFeederDiameterUOM", "LENGTH");
            }
            return result;
        }

        public override Result OnNextFromCreateAsset()
        {
            Result result = Result.Success;

            // When page validation fails, the base step is skipped and Success is returned.
            if(ValidatePageControls())
            {
                IWaterHydrant waterHydrant = (IWaterHydrant)CompList.GetByID("WaterHydrant");

                if (waterHydrant != null)
                {
                    // For a duplicate ID, the result is reset and the message is attached to the
                    // unit ID field. The base step is not called, so the wizard does not advance.
                    if (DoesUnitIDExist(waterHydrant.ID))
                    {
                        result = Result.Success;
                        string lstrIDExists = "IDExists";
                        result += LoadLocalString(ref lstrIDExists, "IDExists");
                        SetValidationMessage("EBUnitID", lstrIDExists);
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

                    // Proceeds only on a success whose severity is Information, so a success that
                    // carries a higher severity stops here.
                    if (result.IsSuccess && result.Severity == ResultSeverity.Information)
                    {
						IWaterHydrant waterHydrant = (IWaterHydrant)CompList.GetByID(m_ASSET);

                        if (waterHydrant != null)
                        {
                            //Check the duplication of UnitID
                            if (DoesUnitIDExist(waterHydrant.ID))
                            {
                                result = Result.Success;
                                string lstrIDExists = "IDExists";
                                result += LoadLocalString(ref lstrIDExists, "IDExists");
                                OpenMessageBox(lstrIDExists);
                            }
                            else
                            {
                                // The association update runs only if the add succeeded, and the
                                // completion steps run only if both succeeded.
                                result += waterHydrant.AddAsset();
                                if (result.IsSuccess)
                                {
                                    result += UpdateAssocAssets(waterHydrant.AssetKey);
                                }

                                if (result.IsSuccess)
                                {
                                    // The return to the home page happens only when the wizard is
                                    // not in its own window, and it comes before the status applet
                                    // is opened.
                                    if (!IsNewWindow)
                                    {
                                        // Go Back to the home page
                                        ReturnToHomePage();
                                    }

                                    int lintAssetKey = waterHydrant.AssetKey;
                                    string lstrUnitID = waterHydrant.ID;

                                    // Open Asset Management Status Applet
                                    string lstrMessage = "SuccessAdded";
                                    result += LoadLocalString(ref lstrMessage, "SuccessAdded");

									// The status applet receives the new asset key, the success
									// message, the unit ID, and the viewer applet name with the
									// key again.
									this.CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, true, lintAssetKey, lstrMessage, lstrUnitID, "Welririx.AssetManagement.Water.WaterHydrantInfoViewerApplet", lintAssetKey);
									
                                    // IsClean is set only after the asset and its associations are
                                    // saved.
                                    IsClean = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is shown in an error box, and the method returns whatever result
                // had accumulated before the exception.
                OpenErrorBox(ex);
            }
            return result;
        }
    }
}
