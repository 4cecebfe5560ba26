/*
 * Create-asset applet for water treatment plants. SetDefaultValues registers a new
 * WaterTreatmentPlant component in CompList under the key "WaterTreatmentPlant", and the later
 * rules fetch it back by that key. OnNextFromCreateAsset and FinishRule both check the entered
 * unit ID through DoesUnitIDExist before going on. FinishRule then adds the asset, updates its
 * associated assets and opens a status applet. DuplicateCollections copies link components to a
 * duplicated asset. DeleteGridData removes a link-component row from the collection bound to the
 * grid that raised the event.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using System.Web;

namespace Welririx.AssetManagement.Water
{
    public class WaterTreatmentPlantApplet : Welririx.AssetManagement.AssetManagementApplet
    {
        #region Properties

        /// <summary>
        /// Defines the create url
        /// </summary>
        override public string CreatePageURL
        {
            get { return PagePath + "/WaterTreatmentPlant/CreateWaterTreatmentPlantAsset.aspx"; }
        }

        /// <summary>
        /// Defines the add url
        /// </summary>
        override public string AddPageURL
        {
            get { return PagePath + "/WaterTreatmentPlant/WaterTreatmentPlantAdd.aspx"; }
        }
        #endregion

        #region Overrides
        override protected string m_ASSET
        {
            get { return "WaterTreatmentPlant"; }
        }
        #endregion
        #region Class Methods
        /// <summary>
        /// Determines whether the specified ID exists.
        /// </summary>
        /// <param name="UnitID">The unit ID.</param>
        /// <returns>
        /// 	<c>true</c> if the specified ID exists; otherwise, <c>false</c>.
        /// </returns>
        protected bool DoesUnitIDExist(string UnitID)
        {
            // Builds a fresh component, sets only its ID and tries to load it. The ID counts as
            // taken unless the load reports no data found, so any other load outcome also returns
            // true.
            Result lResult = Result.Success;
            IWaterTreatmentPlant component = (IWaterTreatmentPlant)NewComponent("Welririx.AssetManagement.Water.WaterTreatmentPlant");
            component.ID = UnitID;
            lResult = component.LoadByID();

            return !(lResult.IsNoDataFound);
        }
        #endregion
        #region Rules
        protected override Result DuplicateCollections(IAsset oDestAsset, IAsset oSrcAsset)
        {
            Result lResult = Result.Success;
            // Each source link component is copied as a new component carrying only its component
            // type code, then added to the destination collection.
            foreach (IWPLLinkComponent linkComponent in oSrcAsset.WPLLinkComponents)
            {
                IWPLLinkComponent copyComponent = (IWPLLinkComponent)NewComponent("Welririx.AssetManagement.Water.WPLLinkComponent");
                copyComponent.ComponentType.Code = linkComponent.ComponentType.Code;
                lResult += oDestAsset.WPLLinkComponents.Add(copyComponent);
            }

            // The base copy runs after the link components, and the method returns the base call's
            // result.
            lResult = base.DuplicateCollections(oDestAsset, oSrcAsset);
            return lResult;
        }
        protected override Result SetDefaultValues()
        {
            Result lResult = base.SetDefaultValues();

            // The component is configured not to load automatically and to process its collections
            // recursively. It is then stored under m_ASSET so that OnNextFromCreateAsset and
            // FinishRule can fetch it with CompList.GetByID.
            if (lResult.IsSuccess)
            {
                IWaterTreatmentPlant component = (IWaterTreatmentPlant)NewComponent("Welririx.AssetManagement.Water.WaterTreatmentPlant");
                component.AutoLoad = false;
                component.ProcessCollectionsRecursively = true;
                CompList.Add(component, m_ASSET);
            }
            return lResult;

        }
        protected override Result InitialLoad()
        {
            Result lResult = Result.Success;
            SetViewTabTitle(GetLocalString("CreateAssetTitle"));
            lResult = base.InitialLoad(99);
            if (lResult.IsSuccess)
            {
                // The area unit-of-measure drop-down is filled with the "AREA" code only when the
                // base load succeeded.
                lResult += LoadUOMDropDownBox("ddbAreaSizeUOM", "AREA");
            }

            return lResult;
        }

        public override Result OnNextFromCreateAsset()
        {
            Result lResult = Result.Success;
            // When page validation fails or no component is registered, nothing is done and
            // Success is returned.
            if (ValidatePageControls())
            {
                IWaterTreatmentPlant component = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);
                if (component != null)
                {
                    // A taken unit ID blocks the step. The localized IDExists text is set as a
                    // validation message on the EBUnitID field, and the base step does not run.
                    if (DoesUnitIDExist(component.ID))
                    {
                        lResult = Result.Success;
                        String rs_Message = "IDExists";
                        lResult += LoadLocalString(ref rs_Message, "IDExists");
                        SetValidationMessage("EBUnitID", rs_Message);
                    }
                    else
                    {
                        lResult = base.OnNextFromCreateAsset();
                    }
                }

            }
            return lResult;
        }
        public Result FinishRule()
        {
            Result lResult = Result.Success;
            try
            {
                if (ValidatePageControls())
                {
                    lResult = ValidateChildApplets();
                    // The save goes ahead only when the child applets return a result that is both
                    // successful and of Success severity. A successful result with any other
                    // severity still stops it.
                    if (lResult.IsSuccess && lResult.Severity == ResultSeverity.Success)
                    {
                        IWaterTreatmentPlant component = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);
                        if (component != null)
                        {
                            // Same existence check as OnNextFromCreateAsset, but a taken ID is
                            // reported in a message box rather than on the field.
                            if (DoesUnitIDExist(component.ID))
                            {
                                lResult = Result.Success;
                                String rs_Message = "IDExists";
                                lResult += LoadLocalString(ref rs_Message, "IDExists");
                                OpenMessageBox(rs_Message);
                            }
                            else
                            {
                                lResult += component.AddAsset();

                                if (lResult.IsSuccess)
                                {
                                    // Associated assets are updated with the component's AssetKey
                                    // only after AddAsset succeeded.
                                    lResult += UpdateAssocAssets(component.AssetKey);
                                }

                                if (lResult.IsSuccess)
                                {
                                    // Outside a separate window the home page is restored first,
                                    // and the status applet is called in both cases.
                                    if (!IsNewWindow)
                                    {
                                        ReturnToHomePage();
                                    }

                                    // The asset key is passed to the status applet twice: once
                                    // with the success text and ID, and once after the info viewer
                                    // applet's type name.
                                    int assetKey = component.AssetKey;
                                    String id = component.ID;

                                    String rs_SuccessAdded = "SuccessAdded";
                                    lResult += LoadLocalString(ref rs_SuccessAdded, "SuccessAdded");

                                    CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, true, assetKey, rs_SuccessAdded, id, "Welririx.AssetManagement.Water.WaterTreatmentPlantInfoViewerApplet", assetKey);
                                    // Marks the applet as having no unsaved changes once the asset
                                    // has been added.
                                    this.IsClean = true;
                                }

                            }
                        }

                    }
                }
            }

            catch (Exception e)
            {
                // Any exception is shown in an error box, and the method returns the result
                // reached so far, which can still be Success.
                OpenErrorBox(e);
            }
            return lResult;
        }
        /// <summary>
        /// Deletes the grid data.
        /// </summary>
        /// <returns></returns>
        public Result DeleteGridData()
        {
            Result pResult = Result.Success;
            bool blnAcceptEdits = true;
            // The grid that raised the event is found through VContext.SourceID, and its Bind
            // names the component collection it shows.
            GridState grdState = GetControlValue(VContext.SourceID) as GridState;

            if (grdState != null)
            {
                ComponentCollection pComponents = GetComponentProperty(grdState.Bind) as ComponentCollection;

                if (pComponents != null)
                {
                    // Only the first deleted key is handled. It is compared as a string with each
                    // row's component type code, and the loop stops after the first successful
                    // removal.
                    object pKey = grdState.DeletedKeys[0];

                    foreach (IComponent tmpIComponent in pComponents)
                    {
                        IWPLLinkComponent tmpComp = tmpIComponent as IWPLLinkComponent;

                        if (tmpComp.ComponentType.Code == pKey.ToString())
                        {
                            pResult = pComponents.Remove(tmpIComponent);

                            if (pResult.IsSuccess)
                            {
                                break;
                            }
                        }
                    }
                    // If no row matched, pResult is still Success, so edits are accepted and the
                    // grid is refreshed anyway. blnAcceptEdits is always true here.
                    if (pResult.IsSuccess)
                    {
                        if (blnAcceptEdits)
                        {
                            pResult = grdState.AcceptEdits();
                        }
                    }
                    if (pResult.IsSuccess)
                    {
                        pResult = grdState.Refresh(true);
                    }
                }
                else
                {
                    // A missing collection returns critical result 30136 naming the bind; a
                    // missing grid returns 30135 naming the source ID.
                    pResult = new Result(30136, ResultSeverity.Critical, "Could not find component collection " + grdState.Bind);
                }
            }
            else
            {
                pResult = new Result(30135, ResultSeverity.Critical, "Could not find grid " + VContext.SourceID);
            }
            return pResult;
        }

        #endregion

    }
}
