/*
 * Drives the creation of a water main, a record keyed by its from and to endpoint assets, their
 * asset types and a parallel line number. SetDefaultValues registers a WaterMain component in
 * CompList under m_ASSET, and later steps read it back from there. InitialLoad fills the shared
 * drop downs and the unit-of-measure lists. OnNextFromCreateAsset and FinishRule run the same
 * checks: page controls, child applets, no existing main with the same key set, and endpoints that
 * are not identical. FinishRule then adds the asset, updates associated assets and opens the
 * status applet with a success message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.Core;

using Welririx.Core.Business;
using Welririx.Search;

namespace Welririx.AssetManagement.Water
{
    public class WaterMainApplet : global::Welririx.AssetManagement.AssetManagementApplet
    {		
        /// <summary>
        /// Key under which the WaterMain component is stored in CompList and read back by
        /// OnNextFromCreateAsset and FinishRule.
        /// </summary>
        protected override string m_ASSET
        {
            get { return "WaterMain"; }
        }

        #region Overrides for AssetManagementApplet
        public override string CreatePageURL
        {
            get { return base.PagePath + "/WaterMain/CreateWaterMainAsset.aspx"; }
        }

        public override string AddPageURL
        {
            get { return base.PagePath + "/WaterMain/WaterMainAdd.aspx"; }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Returns true when LoadByID finds a water main with the same two asset keys, the same two
        /// asset types and the same parallel line number. Any result not flagged as no data found
        /// counts as a match. It uses a fresh component, so the one held in CompList is left
        /// untouched.
        /// </summary>
        protected bool DoesUnitIDExist(int AssetKey, int AssetKey2, int AssetType, int AssetType2, string ParLineNo)
        {
            Result result = Result.Success;
            IWaterMain waterMain = (IWaterMain) this.NewComponent("Welririx.AssetManagement.Water.WaterMain");
            waterMain.UnitIDAsset.AssetKey = AssetKey;
            // Each nested object is changed and then assigned back through its own property, so
            // the setter receives the updated value.
            waterMain.UnitIDAsset = waterMain.UnitIDAsset;
            waterMain.UnitID2Asset.AssetKey = AssetKey2;
            waterMain.UnitID2Asset = waterMain.UnitID2Asset;
            waterMain.UnitIDType.AssetType = AssetType;
            waterMain.UnitIDType = waterMain.UnitIDType;
            waterMain.UnitID2Type.AssetType = AssetType2;
            waterMain.UnitID2Type = waterMain.UnitID2Type;
            waterMain.ParallelLineNumber = ParLineNo;
            result = waterMain.LoadByID();
            return !result.IsNoDataFound;
        }

        #endregion

        #region Overrides for AssetApplet

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            if (result.IsSuccess)
            {
                IWaterMain waterMain = (IWaterMain) this.NewComponent("Welririx.AssetManagement.Water.WaterMain");
                waterMain.AutoLoad = false;
                waterMain.ProcessCollectionsRecursively = true;
                // The component is registered only when the base defaults succeed.
                // OnNextFromCreateAsset and FinishRule fetch it by m_ASSET and do nothing further
                // when it is missing.
                this.CompList.Add(waterMain, m_ASSET);
            }
            return result;
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            SetViewTabTitle(GetLocalString("CreateAssetTitle"));

            // Call the base class to load the common drop downs for Asset Management,
            // passing in the Asset Type key
            // (this is located on the ASSETTYPE table in the TYPEKEY field)
            result = base.InitialLoad(41);
            // The UOM lists load only when the base drop downs loaded. All five boxes use the
            // LENGTH category, and their results are combined with +=.
            if (result.IsSuccess)
            {
                result += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbJointLengthUOM", "LENGTH");
                result += LoadUOMDropDownBox("ddbFrostDepthUOM", "LENGTH");
            }
            return result;
        }

        /// <summary>
        /// Runs on Next from the create page. The checks run in order: page controls, child
        /// applets, the duplicate check, then the same-endpoint check. Only when all pass does the
        /// base move on. When ValidatePageControls fails, or no component is registered, the method
        /// returns Success without doing anything else.
        /// </summary>
        public override Result OnNextFromCreateAsset()
        {
            Result result = Result.Success;
            if (ValidatePageControls())
            {
                IWaterMain iWaterMain = (IWaterMain) this.CompList.GetByID(m_ASSET);
                if (iWaterMain != null)
                {
                    result = ValidateChildApplets();
                    // Both tests are needed: a result that succeeds with any severity other than
                    // Success also stops the flow here.
                    if (result.IsSuccess && result.Severity == ResultSeverity.Success)
                    {
                        if (DoesUnitIDExist(iWaterMain.UnitIDAsset.AssetKey,iWaterMain.UnitID2Asset.AssetKey,iWaterMain.UnitIDType.AssetType,iWaterMain.UnitID2Type.AssetType,iWaterMain.ParallelLineNumber))
                        {
                            // A duplicate resets result to Success before the message lookup is
                            // added. The user sees the message, and the base step is not called.
                            result = Result.Success;
                            string idExistsMessage = "IDExists";
                            result += this.LoadLocalString(ref idExistsMessage, "IDExists");
                            this.OpenMessageBox(idExistsMessage);
                        }
                        else
                        {
                            // Next validate that the ToID is not the same as the FromID.
                            if (iWaterMain.UnitIDAsset.ID.Equals(iWaterMain.UnitID2Asset.ID) &&
                                iWaterMain.UnitIDAsset.AssetKey.Equals(iWaterMain.UnitID2Asset.AssetKey))
                            {
                                // The To Asset ID matches the From Asset ID and both
                                // endpoints have the same AssetKey.
                                result = Result.Success;
                                // Example: from ID 10 with asset key 3 and to ID 10 with asset key
                                // 3 is rejected. The same ID 10 with keys 3 and 4 passes on to the
                                // base step.
                                string toFromIDsSameMessage = "ToFromSameEndpoints";
                                result += this.LoadLocalString(ref toFromIDsSameMessage, "ToFromSameEndpoints");
                                this.OpenMessageBox(toFromIDsSameMessage);
                            }
                            else
                            {
                                // Only reached after every check passes. The base class decides
                                // the next step of the create flow.
                                result = base.OnNextFromCreateAsset();
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        #region Rules for Create WaterMain
        /// <summary>
        /// Final step of the create flow. It repeats the checks of OnNextFromCreateAsset and then
        /// writes the asset. Any exception is caught and shown in an error box, and result keeps
        /// whatever value it held before the throw.
        /// </summary>
        public Result FinishRule()
        {
            Result result = Result.Success;
            try
            {
                #region AddAsset main component physically in the database
                // When page validation fails, result stays Success and nothing is saved.
                if (ValidatePageControls())
                {
                    // Validate any dependent applet
                    result = ValidateChildApplets();
                    #region contact component should be  always valid
                    if (result.IsSuccess && result.Severity == ResultSeverity.Success)
                    {
                        IWaterMain waterMain = (IWaterMain) this.CompList.GetByID(m_ASSET);
                        if (waterMain != null)
                        {
                            // A duplicate shows the localized IDExists message, and the asset is
                            // not added.
                            if (DoesUnitIDExist(waterMain.UnitIDAsset.AssetKey,waterMain.UnitID2Asset.AssetKey,waterMain.UnitIDType.AssetType,waterMain.UnitID2Type.AssetType,waterMain.ParallelLineNumber))
                            {
                                result = Result.Success;
                                string idExistsMessage = "IDExists";
                                result += this.LoadLocalString(ref idExistsMessage, "IDExists");
                                this.OpenMessageBox(idExistsMessage);
                            }
                            else
                            {
                                // Next validate that the ToID is not the same as the FromID.
                                if (waterMain.UnitIDAsset.ID.Equals(waterMain.UnitID2Asset.ID))
                                {
                                    // The nested test applies the same rule as
                                    // OnNextFromCreateAsset: only a matching ID together with a
                                    // matching asset key blocks the save, and this branch returns
                                    // at once.
                                    if (waterMain.UnitIDAsset.AssetKey.Equals(waterMain.UnitID2Asset.AssetKey))
                                    {
                                        // The To Asset ID matches the From Asset ID and both
                                        // endpoints have the same AssetKey.
                                        result = Result.Success;
                                        string toFromIDsSameMessage = "ToFromSameEndpoints";
                                        result += this.LoadLocalString(ref toFromIDsSameMessage, "ToFromSameEndpoints");
                                        this.OpenMessageBox(toFromIDsSameMessage);
                                        return result;
                                    }
                                }
                                waterMain.ID = waterMain.UnitIDAsset.ID; // ID Field For Backwards Compatibility
                                waterMain.ID2 = waterMain.UnitID2Asset.ID; // ID Field For Backwards Compatibility
                                // The ID and ID2 copies must be set before this call for them to
                                // be part of the added asset.
                                result += waterMain.AddAsset();
                                if (result.IsSuccess)
                                {
                                    // Associated assets are updated only after the add succeeds,
                                    // using the AssetKey of the new asset.
                                    result += base.UpdateAssocAssets(waterMain.AssetKey);
                                }
                                if (result.IsSuccess)
                                {
                                    #region second screen call
                                    // In the same window the home page is restored first, while a
                                    // new window skips this step. The status applet is opened in
                                    // both cases.
                                    if (!this.IsNewWindow)
                                    {
                                        base.ReturnToHomePage();
                                    }
                                    int assetKey = waterMain.AssetKey;
                                    string strSuccessfulMessage;
                                    string fromComponentTypeCode = waterMain.UnitIDAsset.AssetType.ComponentTypeCode;
                                    string toComponentTypeCode = waterMain.UnitID2Asset.AssetType.ComponentTypeCode;
									string unitIDFrom = waterMain.UnitIDAsset.ID;
                                    string unitIDTo = waterMain.UnitID2Asset.ID;
                                    string parallelLineNumber = waterMain.ParallelLineNumber;
                                    string assetID = fromComponentTypeCode + " " + unitIDFrom + " To " + toComponentTypeCode + " " + unitIDTo;
                                    // A line number made only of spaces adds no suffix. A null
                                    // line number makes Trim throw, and the catch below shows that
                                    // exception in an error box.
                                    if (parallelLineNumber.Trim().Length > 0)
                                    {
                                        assetID = assetID + " #" + parallelLineNumber;
                                    }
                                    strSuccessfulMessage = "SuccessAdded";
                                    result += this.LoadLocalString(ref strSuccessfulMessage, "SuccessAdded");
                                    // Opens the status applet with the new asset key, the
                                    // localized success message and the display ID. The viewer
                                    // applet name and the key are passed along with them.
                                    this.CallChildApplet(
                                        "Welririx.AssetManagement.AssetManagementStatusApplet",
                                        null,
                                        true,
                                        assetKey,
                                        strSuccessfulMessage,
                                        assetID,
                                        "Welririx.AssetManagement.Water.WaterMainInfoViewerApplet",
                                        assetKey);
                                    // The form is marked clean only after a successful save and
                                    // the hand-off to the status applet.
                                    IsClean = true;
                                    #endregion
                                } // result.IsSuccess
                            }
                        }
                    }
                    #endregion
                } // if (ValidatePageControls())
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and not rethrown. The method still returns
                // the current result.
                this.OpenErrorBox(ex);
            }
            return result;
        }
        #endregion

       
    }
}
