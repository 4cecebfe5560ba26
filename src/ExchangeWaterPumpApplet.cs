/*
 * Drives a web screen that swaps one installed water pump for an uninstalled one. SetDefaultValues
 * registers two asset components and two water-pump components in CompList.
 * GetControlsAndSetBindProperty ties the edit boxes to properties of those components. Picker
 * popups and text-change handlers then load and check the asset being removed and the asset being
 * installed. OnClickSave runs every validation and then calls ExchangeAsset, which loads a fresh
 * pump for the installable asset and hands it to the removable pump's ExchangeAsset. The "InPopup"
 * flag and the two selected-ID state values carry the selection between postbacks.
 */
using System;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.AccessControl;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.Resources;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Applet behind the exchange page. All its working data lives in CompList components under the
    /// IDs below, plus a few saved state values, so each handler can rebuild what it needs on a
    /// postback.
    /// </summary>
    public class ExchangeWaterPumpApplet : VisualApplet
    {
        #region Constants

        /// <summary>
        /// CompList IDs of the two water-pump components that the form binds to. The first segment
        /// of every bind path in GetControlsAndSetBindProperty is one of these IDs or one of the
        /// two asset IDs below.
        /// </summary>
        private const string m_BIND_INSTALLABLEASSET = "BindedInstallableWaterPump";
        private const string m_BIND_REMOVABLEASSET = "BindedRemovableWaterPump";
        
        /// <summary>
        /// CompList IDs of the two asset components, one for the asset going in and one for the
        /// asset coming out. The validators, the text-change handlers and LoadAsset look these up.
        /// </summary>
        private const string m_INSTALLABLEASSET = "InstallableAsset";
        private const string m_REMOVABLEASSET = "RemovableAsset";

        /// <summary>
        /// Monikers passed to NewComponent to create components, and assigned to each edit box's
        /// Moniker property when it is bound.
        /// </summary>
        private const string m_WATERPUMPMoniker = "Welririx.AssetManagement.Water.WaterPump";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ASSETIDMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";

        /// <summary>
        /// Relative page path; PageUrl puts PagePath in front of it.
        /// </summary>
        private const string m_EXCHANGEASSETPAGEURL = "/WaterPump/ExchangeWaterPump.aspx";

        // State Values
        private const string m_SVSelectedRemovableAssetId = "SelectedRemovableAssetId";
        /// <summary>
        /// These two state keys hold the last accepted removable and installable asset IDs. The
        /// text-change handlers compare the upper-cased, trimmed current ID against them to decide
        /// whether anything changed.
        /// </summary>
        private const string m_SVSelectedInstallableAssetId = "SelectedInstallableAssetId";

        /// <summary>
        /// Asset type value sent to the asset picker as its third argument, and written into
        /// AssetType before each ID-and-type lookup in the two unit-ID validators.
        /// </summary>
        private const int m_AssetType = 44;

        // Control Ids

        private const string m_InstallableAssetReading = "ebInstallableAssetReading";
        /// <summary>
        /// Control IDs used with the SetControl and GetControl helpers; the bound edit boxes are
        /// found by these same names.
        /// </summary>
        private const string m_InstallableAssetZeroReading = "chkInstallableAssetZeroReading";
        private const string m_RemovableAssetZeroReading = "chkRemovableAssetZeroReading";
        private const string m_InstallableAssetId = "ebInstallableAssetId";
        private const string m_RemovableAssetId = "ebRemovableAssetId";
        private const string m_RemovableAssetReading = "ebRemovableAssetReading";
        private const string m_ExchangeDate = "ebExchangeDate";
        private const string m_InstalledDate = "ebInstalledDate";
        private const string m_RemovableAssetPosition = "ebRemovableAssetPosition";
        private const string m_RemovableAssetAddress = "ebRemovableAssetAddress";
        private const string m_RemovableAssetServiceStatus = "ebRemovableAssetServiceStatus";
        private const string m_InstallableAssetServiceStatus = "ebInstallableServiceStatus";
        /// <summary>
        /// The expire checkbox and its two edit boxes. SetExpireAssetControlValues enables them and
        /// marks them required together, and GetExpireValuesFromControls copies their values onto
        /// the removable pump before the exchange.
        /// </summary>
        private const string m_EXPIREASSETCheckBox = "chkExpireAsset";
        private const string m_EXPIREDBYEditBox = "ebExpiredBy";
        private const string m_EXPIREDDATEEditBox = "ebExpiredDate";
        
        #endregion

        #region Enum

        /// <summary>
        /// What It Is : Enum for ResultSet Codes For Exchange Applet .
        /// How To Use : To be used while creating new ResultCodes.
        /// </summary>
        public struct ResultCodesApplet
        {
            /// <summary>
            /// Values used as the Code of the error Results this applet builds. The later code
            /// checks only success, except for the 1041999 code tested in OnClickSave.
            /// </summary>
            public const long NULLCompList = 0x00;
            public const long NOMEMORYAllocation = 0x01;
            public const long FAILEDOperation = 0x02;
            public const long NOCONTROLFound = 0x03;
            public const long UNABLEToReadResource = 0x04;
            public const long NODATAFound = 0x05;
            public const long FAILEDLoad = 0x06;            
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Runs the base cleanup, then drops the two selected-ID values and the popup flag, so a
        /// later session starts with no remembered selection.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            ClearStateValue(m_SVSelectedRemovableAssetId);
            ClearStateValue(m_SVSelectedInstallableAssetId);
            ClearStateValue("InPopup");
        }
    
        /// <summary>
        /// Full URL of the exchange page, used both by InitView to set the view page and by
        /// InitView(int) to open it as a window.
        /// </summary>
        protected override string PageUrl
        {
            get { return PagePath + m_EXCHANGEASSETPAGEURL; }
        }

        /// <summary>
        /// Prepares the components before any binding happens; nothing else runs if the base
        /// defaults fail.
        /// </summary>
        protected override Welririx.Core.Result SetDefaultValues()
        {
            Result result = Result.Success;

            result = result + base.SetDefaultValues();
            if (result.IsSuccess)
            {
                // Page-level validation of the controls happens on postback. OnClickSave and the
                // popup callbacks still call ValidatePageControls themselves before doing their
                // own work.
                PageValidationMode = PageValidationMode.OnPostBack;

                // Seeds the popup flag with false. The text-change handlers cast
                // GetStateValue("InPopup") straight to bool, so this key has to exist before they
                // fire.
                this.SaveStateValue("InPopup", false);

                // Two separate asset instances are created from the same moniker, so the removable
                // and installable selections never share state. A component is registered only if
                // NewComponent returned an IAsset.
                IAsset objRemovableAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;
                if (objRemovableAsset != null)
                {
                    CompList.Add(objRemovableAsset, m_REMOVABLEASSET);
                }

                IAsset objInstallableAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;
                if (objInstallableAsset != null)
                {
                    CompList.Add(objInstallableAsset, m_INSTALLABLEASSET);
                }
                
                // The two water-pump components created here are the ones the edit boxes bind to.
                // ExchangeAsset later creates a third, fresh pump for the installable asset
                // instead of using the bound one directly.
                IWaterPump objInstallableWaterPump = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
                if (objInstallableWaterPump != null)
                {
                    CompList.Add(objInstallableWaterPump, m_BIND_INSTALLABLEASSET);
                }
                
                IWaterPump objRemovableWaterPump = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
                if (objRemovableWaterPump != null)
                {
                    CompList.Add(objRemovableWaterPump, m_BIND_REMOVABLEASSET);
                }
            }

            return result;
        }

        /// <summary>
        /// What It Is  : Virtual function which initializes a view and also used when the target page is a 
        ///               composite page in which this applet is one of a view.        
        /// How To Use  : Open applet on tab or heading.        
        /// </summary>
        public override Welririx.Core.Result InitView()
        {
            Result result = Result.Success;

            // Only points the view at the exchange page. It loads no asset, unlike the overload
            // that takes a key.
            result = result + SetViewPage(PageUrl);  

            return result;
            
        }

        /// <summary>
        /// Opens the exchange page with the removable side already filled in from an asset key. The
        /// asset is loaded first and then the water pump. The window opens only when both loads
        /// succeed and both find data, at the size of 1000 by 636 passed to OpenWindow.
        /// </summary>
        public Welririx.Core.Result InitView(int assetKey)
        {
            Result result = Result.Success;
            IAsset objRemovableAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            objRemovableAsset.AssetKey = assetKey;

            result = result + objRemovableAsset.LoadByKey();
            if (result.IsSuccess && (!result.IsNoDataFound))
            {
                // The ID is stored upper-cased and trimmed, the same form the text-change handler
                // compares against. The removable text box is then not treated as changed on its
                // first text-change event.
                String assetId = objRemovableAsset.ID.ToUpper().Trim();
                SaveStateValue(m_SVSelectedRemovableAssetId, assetId);

                IWaterPump objRemovableWaterPump = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterPump;
                objRemovableWaterPump.AssetKey = assetKey;
                result = result + objRemovableWaterPump.LoadByKey();
                if (result.IsSuccess && (!result.IsNoDataFound))
                {
                    result  = result + OpenWindow(PageUrl, 1000, 636);
                }

            }
            return result;
        }

        /// <summary>
        /// What It Is : This function is used to set initial values and controls while the very first time the
        ///              applet is loaded.
        /// How To Use : Whenever the applet is loaded for first time.
        /// </summary>
        protected override Result InitialLoad()
        {
            // Initial load runs in three gated steps. It sets the tab title, binds the edit boxes,
            // and only when binding succeeded does it seed the initial values, which work on the
            // bound components.
            Result result = Result.Success;
            result = result + base.InitialLoad();
            if (result.IsSuccess)
            {
                result = result + SetViewTabTitle("Exchange Pump");
                result = result + GetControlsAndSetBindProperty();
                if (result.IsSuccess)
                {
                    result = result + SetInitialValues();
                }
            }

            return result;
        }

        #endregion
        
        #region Button Events
       
        //
        // What It Is: A command Button EventHandler for clear button.
        //
        public Result OnClickClear()
        {
            // Clear passes true, so the copy-information checkbox and both service-status boxes
            // are blanked as well; Save passes false and keeps them.
            Result result = Result.Success;
            
            result = result + ClearControlValues(true );
            return result;
        }

        // What It Is  : A command Button EventHandler for Close button.
        public Result OnClickClose()
        {
            Result result = Result.Success;
            
            // Closes the view through the framework with its flag set to true; this applet does
            // nothing further here.
            result = result + CloseView(true);   
            return result;
           
        }
        
        // What It Is  :   A command Button EventHandler for Save button.
        public Result OnClickSave()
        {
            // Save works in stages. Page control validation comes first, then ValidateUserInput.
            // The exchange runs only if every field check passed. If page validation fails, the
            // method returns success and does nothing more.
            Result result = Result.Success;

            if (ValidatePageControls())
            {
                Boolean valid;

                // ValidateUserInput shows its own messages for invalid fields and leaves valid
                // false. Only a failure of the Result itself leads to the error below.
                result = result + ValidateUserInput(out valid);
                if (result.IsSuccess)
                {

                    if (valid)
                    {
                        // IsClean is set only after a successful exchange. A failed exchange
                        // leaves the page marked as changed.
                        result = result + ExchangeAsset();
                        if (result.IsSuccess)
                            this.IsClean = true;
                        if (result.IsSuccess)
                        {
                            // No control ID is given, so DisplayMessage shows the text in a
                            // message box. The form is then reset without clearing the status
                            // boxes, and focus goes back to the exchange date for the next entry.
                            result = result + DisplayMessage("ExchangeSuccessful", NullDefault.StringDefault);
                            result = result + ClearControlValues(false );
                            result = result + Page.AddCommand(new CmdSetFocus(m_ExchangeDate));
                        }
                        else if (result.Code == 1041999L)
                        {
                            // A Result code of 1041999 from the exchange is not reported as an
                            // error. The result is reset to success and the CopyFail message is
                            // shown instead.
                            result = Result.Success;
                            result = result + DisplayMessage("CopyFail", NullDefault.StringDefault);
                        }
                        else
                        {
                            // Any other failure from the exchange adds a FAILEDOperation error on
                            // top of the failed result.
                            result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, 
                                "Error occurred while calling ExchangeAsset() from OnClickSave().");
                        }
                    }
                }
                else
                {
                    result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, 
                        "Error occurred while calling ValidateUserInput() from OnClickSave().");
                }
            }

            return result;
        }

        // What It Is  : Event Delegete For Remove Asset popup window.
        // How To Use  : Click the edit box of Remove Asset Id field.
        public Result OnClickRemovableAssetPopup()
        {
            Result result = Result.Success;
            // The flag is set before the picker opens, so the text-change handler returns at once
            // while the popup is driving the selection. OnRemovableAssetPopupClose sets it back to
            // false.
            this.SaveStateValue("InPopup", true);

            string assetId = NullDefault.StringDefault;
            result = result + GetFormControlValue(m_RemovableAssetId, ref assetId);
            if (result.IsSuccess)
            {
                // The picker gets the typed ID, the filter "Installed" and the asset type as its
                // three arguments. OnRemovableAssetPopupClose is registered as its callback.
                result = result + CallChildApplet(m_ASSETIDMoniker, new EventDelegate(OnRemovableAssetPopupClose),
                    new object[3] { assetId, "Installed", m_AssetType });
            }

            return result;
        }

        /// <summary>
        /// What It Is : This is the call back function of the Remove Asset popup window.
        /// How To Use : Will get called automatically after selecting an appropriate Id from the table present 
        ///              in that applet.
        /// </summary>
        public Result OnRemovableAssetPopupClose(params object[] p_SelectedAsset)
        {
            Result result = Result.Success;
            // The popup flag is cleared first, so later text-change events are handled normally
            // whatever path this callback takes.
            this.SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                // assetKey keeps the default value unless a grid row supplies one. On the non-grid
                // path, LoadAsset below is still called with that default key.
                int assetKey = NullDefault.IntDefault;
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState gridState = p_SelectedAsset[0] as GridState;
                    if (gridState != null)
                    {
                        // Expects the grid to hold at least one selected row and reads only the
                        // first. The row must carry both the Asset.ID and the Asset.AssetKey
                        // cells.
                        GridState.GridRow selectedRow = gridState.SelectedRows[0];

                        object objID = selectedRow.Cells["Asset.ID"].Value;
                        object objAssetKey = selectedRow.Cells["Asset.AssetKey"].Value;

                        // The chosen ID is saved as the selected removable ID and written onto the
                        // asset component. A following text-change event then finds the ID
                        // unchanged and does not reload.
                        if (objID != null && objAssetKey != null)
                        {
                            string assetID = Converter.CastToString(objID);
                            assetKey = Converter.CastToInt(objAssetKey);
                            this.SaveStateValue(m_SVSelectedRemovableAssetId, assetID);

                            IAsset objAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                            if (objAsset != null)
                            {
                                objAsset.ID = assetID;
                            }

                            // If the page controls are now invalid, focus moves to the control
                            // that raised the event and the method returns early, skipping both
                            // SetRemovableAssetInformation and LoadAsset.
                            if (!ValidatePageControls())
                            {
                                result = result + Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return result;
                            }

                            // Reloads the bound removable pump by key and fills address, position
                            // and installed date.
                            result = result + SetRemovableAssetInformation(assetKey);
                        }
                    }
                }
                else
                {
                    // When the popup closes without a grid selection, the form is cleared only if
                    // the ID box is empty. ClearAssetInformation(false) blanks the removable
                    // detail boxes and the expire controls.
                    string assetId = NullDefault.StringDefault;
                    result = result + GetFormControlValue(m_RemovableAssetId, ref assetId);

                    if (assetId.Equals( NullDefault.StringDefault ))
                    {
                        result = result + ClearAssetInformation(false );
                    }
                }
                
                if (result.IsSuccess)
                {
                    // LoadAsset loads the removable asset by key and sets the expire checkbox and
                    // fields from its stored expiry, so an asset that is already expired shows up
                    // checked.
                    result = result + LoadAsset(assetKey);
                }                
            }
            else
            {
                // A null argument array is reported as a failed read of the selection.
                result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, 
                    "Failed to get reference while reading selected values in OnRemovableAssetPopupClose().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : Event Delegete For Install Asset popup window.
        /// How To Use : Click the edit box of Install Asset Id field.
        /// </summary>
        public Result OnClickInstallableAssetPopup()
        {
            Result result = Result.Success;
            // Same popup-flag handling as the removable picker, so OnTextChangeInstallableAssetId
            // stays quiet until the callback clears it.
            this.SaveStateValue("InPopup", true);

            string assetId = NullDefault.StringDefault;
            result = result + GetFormControlValue(m_InstallableAssetId, ref assetId);
            if (result.IsSuccess)
            {
                // The filter argument is "UnInstalled" here, the counterpart of the "Installed"
                // filter the removable picker sends.
                result = result + CallChildApplet(m_ASSETIDMoniker, new EventDelegate(OnInstallableAssetPopupClose),
                    new object[3] { assetId, "UnInstalled", m_AssetType});
            }

            return result;
        }

        /// <summary>
        /// What It Is : This is the call back function of the Install Asset popup window.
        /// How To Use : Will get called automatically after selecting an appropriate Id from the table present 
        ///              in that applet.
        /// </summary>
        public Result OnInstallableAssetPopupClose(params object[] p_SelectedAsset)
        {
            // Works like the removable callback with three differences: it writes the installable
            // state and component, it fills only the reading through
            // SetInstallableAssetInformation, and it never calls LoadAsset.
            Result result = Result.Success;
            this.SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState gridState = p_SelectedAsset[0] as GridState;
                    if (gridState != null)
                    {
                        GridState.GridRow selectedRow = gridState.SelectedRows[0];

                        object objID = selectedRow.Cells["Asset.ID"].Value;
                        object objAssetKey = selectedRow.Cells["Asset.AssetKey"].Value;

                        if (objID != null && objAssetKey != null)
                        {
                            string assetID = Converter.CastToString(objID);
                            int assetKey = Converter.CastToInt(objAssetKey);
                            this.SaveStateValue(m_SVSelectedInstallableAssetId, assetID );

                            IAsset objAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
                            if (objAsset != null)
                            {
                                objAsset.ID = assetID;
                            }

                            // Same early exit as the removable callback: invalid page controls
                            // move focus to the source control and skip loading the reading.
                            if (!ValidatePageControls())
                            {
                                result = result + Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return result;
                            }

                            // Copies the selected pump's TotalUsage into the bound installable
                            // pump, which the installable reading box is bound to.
                            result = result + SetInstallableAssetInformation(assetKey);
                        }
                    }
                }
                else
                {
                    // With no grid selection, an empty ID box triggers
                    // ClearAssetInformation(true). With that flag the method sets no control, so
                    // the installable fields keep their values.
                    string assetId = NullDefault.StringDefault;
                    result = result + GetFormControlValue(m_InstallableAssetId, ref assetId);

                    if (assetId.Equals( NullDefault.StringDefault ))
                    {
                        result = result + ClearAssetInformation(true );
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                    "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
            }

            return result;
        }

        /// <summary>
        /// What It Is  : This is the UIMethod for the zero reading button for Installable Asset Reading field.
        /// How To Use  : For the Installable Asset Reading Field available with a zero reading Button.
        /// </summary>
        public Result OnClickSetZeroReadingForInstallableAsset()
        {
            Result result = Result.Success;

            // Checks the installable zero-reading box and writes "0" into the reading.
            // ValidateZeroReading accepts a zero reading only when that box is checked.
            result = result + SetControlAttribute(m_InstallableAssetZeroReading, "checked", true);
            result = result + SetControlValueContaining(m_InstallableAssetReading, "0" );
            return result;
        }

        /// <summary>
        /// What It Is  : This is the UIMethod for the zero reading button for Removable Asset Reading field.
        /// How To Use  : For the Removable Asset Reading Field available with a zero reading Button.
        /// </summary>
        public Result OnClickSetZeroReadingForRemovableAsset()
        {
            Result result = Result.Success;

            // The same as the installable case, but for the removable reading and its zero-reading
            // checkbox.
            result = result + SetControlAttribute(m_RemovableAssetZeroReading, "checked", true);
            result = result + SetControlValueContaining(m_RemovableAssetReading, "0" );
            return result;
        }
        
        /// <summary>
        /// What It Is : This is the UIMethod for the install Asset textbox controller.(textchanged)
        /// How To Use : For the Install asset textbox, OnTextChanged event.
        /// </summary>
        public Result OnTextChangeInstallableAssetId()
        {
            Result result = Result.Success;

            // Returns right away while a picker popup is open, so typing and popup selection never
            // both load the installable side.
            if ((bool)(this.GetStateValue("InPopup")))
            {
                return result;
            }

            bool valid;
            string newAssetId = NullDefault.StringDefault;
            string prevAssetId = NullDefault.StringDefault;
            IAsset objAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;

            if (objAsset != null)
            {
                // The component's ID is used here, not the raw control text; the edit box is bound
                // to InstallableAsset.ID. Both sides are upper-cased and trimmed before comparing,
                // so " ab12 " after "AB12" counts as unchanged and does nothing.
                newAssetId = objAsset.ID.ToUpper().Trim();
                
                object objPreviousAssetId = GetStateValue(m_SVSelectedInstallableAssetId);
                if (objPreviousAssetId != null)
                {   
                    prevAssetId = Converter.CastToString(objPreviousAssetId).ToUpper().Trim();   
                }
                
                if (!newAssetId.Equals(prevAssetId ))
                {
                    // The new ID is stored before validation, so re-posting the same invalid ID
                    // does not run validation and show its message again.
                    result = result + ClearAssetInformation(true);
                    this.SaveStateValue(m_SVSelectedInstallableAssetId, newAssetId);

                    // An empty ID stops after clearing. A non-empty ID is looked up by ID and
                    // asset type, and the reading is filled only if it passes.
                    if (!newAssetId.Equals(  NullDefault.StringDefault ))
                    {
                        result = result + ValidateInstallableAssetUnitId(out valid);
                        if (result.IsSuccess)
                        {
                            if (valid)
                            {
                                result = result + SetInstallableAssetInformation(objAsset.AssetKey);
                            }
                        }
                        else
                        {
                            // An invalid ID is not an error; the validator has already shown its
                            // message. This error appears only when the validation itself failed
                            // as a Result.
                            result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                                "Operation get failed while calling ValidateRemovableAssetUnitId function in OnTextChangeInstallableAssetId(). ");
                        }
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed to get Asset object's reference from Complist in OnTextChangeInstallableAssetId(). ");
            }

            return result;
        }
    
        /// <summary>
        /// What It Is : This is the UIMethod for the Remove asset text box controller.(textchanged)
        /// How To Use : For the Remove asset text box, OnTextChanged event.
        /// </summary>
        public Result OnTextChangeRemovableAssetId()
        {
            Result result = Result.Success;

            // Same popup guard as the installable handler.
            if ((bool)(this.GetStateValue("InPopup")))
            {
                return result;
            }

            bool valid;
            string newAssetId = NullDefault.StringDefault;
            string prevAssetId = NullDefault.StringDefault;
            IAsset objAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;

            if (objAsset != null)
            {
                newAssetId = objAsset.ID.ToUpper().Trim();

                object objPreviousAssetId = GetStateValue(m_SVSelectedRemovableAssetId);
                if (objPreviousAssetId != null)
                {
                    prevAssetId = Converter.CastToString(objPreviousAssetId).ToUpper().Trim();
                }
                                
                // Works like the installable handler with the same normalisation. For example, a
                // stored "P-7" and a typed "p-7 " match and nothing reloads.
                if (!newAssetId.Equals( prevAssetId ))
                {
                    result = result + ClearAssetInformation(false );
                    this.SaveStateValue(m_SVSelectedRemovableAssetId, newAssetId);

                    if (!newAssetId.Equals(  NullDefault.StringDefault ))
                    {
                        // A removable asset must pass ValidateRemovableAssetUnitId. LoadAsset then
                        // sets the expire controls and SetRemovableAssetInformation fills address,
                        // position and installed date.
                        result = result + ValidateRemovableAssetUnitId(out valid);
                        if (result.IsSuccess)
                        {
                            if (valid)
                            {
                                result = result + LoadAsset(objAsset.AssetKey );                                
                                result = result + SetRemovableAssetInformation(objAsset.AssetKey);
                            }
                        } 
                        else
                        {
                            result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                                "Operation get failed while calling ValidateRemovableAssetUnitId function in OnTextChangeRemovableAssetId().");
                        }
                    }
                    else
                    {
                        // When the ID box is emptied, the removable asset component is cleared as
                        // well, unlike the installable side.
                        result = result + objAsset.Clear();
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed to get Asset object's reference from Complist in OnTextChangeRemovableAssetId().");
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// What It Is: This function is used to get Message From Resource and 
        ///             Display the Message in MessageBox or in ValidationMessage
        /// How To Do : 1)If there is no control such as in some cases where 
        ///                we want a Pop to open then p_strControlID = ""
        ///             2)Else is there a control like textbox  then pass its 
        ///                ID in p_strControlID
        /// </summary>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            // Loads a localized message by ID for this applet. An empty control ID shows it in an
            // error-type message box; any other ID attaches it as the validation message of that
            // control.
            Result result = Result.Success;

            string strMsgString = NullDefault.StringDefault;
            // A failure to load the string is reported as UNABLEToReadResource, and nothing is
            // shown.
            result = result + ServerApplication.Strings.LoadLocalString(ref strMsgString, this, p_strMsgID );
            /// If Reading Message from resource file got successfull
            if (result.IsSuccess)
            {
                /// If p_strControlID == NullDefault.StringDefault
                /// Open Message in MessageBox Command
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    result = result + OpenMessageBox(strMsgString, CmdShowMessageBox.MessageBoxType.Error);
                }
                else
                {
                    // The validation message is queued as a page command against the control,
                    // which is how field-level errors reach the user.
                    result = result + Page.AddCommand(new CmdSetValidationMsg(p_strControlID, strMsgString));
                }
                ///Checking resul.IsSuccess for the commads AddCommand or OpenMessageBox
                if (!result.IsSuccess)
                {
                    result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                        "DisplayMessage() failed.");
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error,
                    "Unable to read resource file in DisplayMessage().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is used to perform the exchange functionality. Whenever user selects the Save button,
        ///              this function will get called.
        /// </summary>
        private Result ExchangeAsset()
        {
            // Builds the installable pump from a fresh component rather than the bound one. The
            // bound installable pump only supplies the form values that
            // LoadInstallableAssetByAssetKey copies across. The removable pump is the bound
            // component itself.
            Result result = Result.Success;

            // If NewComponent does not return a water pump, the method returns its initial success
            // result without attempting an exchange.
            IWaterPump objInstallableWaterPump = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
            if (objInstallableWaterPump != null)
            {
                result = result + LoadInstallableAssetByAssetKey(objInstallableWaterPump);
                if (result.IsSuccess)
                {   
                    // The expiry values from the form are written onto the bound removable pump
                    // before the exchange, so ExchangeAsset sees them.
                    IWaterPump objRemovableWaterPump = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterPump;
                    if (objRemovableWaterPump != null)
                    {
                        result = result + GetExpireValuesFromControls(objRemovableWaterPump);
                        if (result.IsSuccess)
                        {
                            // The removable pump takes its UsageDate from the installable pump.
                            // That date was set to the installable pump's InstalledDate, the date
                            // bound to the exchange-date box.
                            objRemovableWaterPump.UsageDate = objInstallableWaterPump.UsageDate;
                            // Perform Exchange
                            result = result + objRemovableWaterPump.ExchangeAsset(objInstallableWaterPump);
                        }
                    }
                    
                }
                else
                {
                    result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                        "Failed while reading from Complist in ExchangeAsset().");
                }
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is used to load an WaterPump with the information available in InstallableComp and
        ///              InstallDate.
        /// </summary>
        private Result LoadInstallableAssetByAssetKey(IWaterPump p_objInstallableWaterPump)
        {
            // Loads the given pump using the installable asset's key, then overlays the values
            // entered on the form from the bound installable pump.
            Result result = Result.Success;
                        
            IAsset objInstallableAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
            if ( objInstallableAsset != null)
            {
                p_objInstallableWaterPump.AssetKey = objInstallableAsset.AssetKey;
                
                result = result + p_objInstallableWaterPump.LoadByKey();
                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound )
                    {
                        IWaterPump objBindedInstallableWaterPump = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterPump;
                        if (objBindedInstallableWaterPump != null)
                        {
                            // Copies InstalledDate, service status code and TotalUsage. UsageDate
                            // is deliberately set to the same InstalledDate, so both dates equal
                            // the exchange date.
                            p_objInstallableWaterPump.InstalledDate = objBindedInstallableWaterPump.InstalledDate;
                            p_objInstallableWaterPump.ServiceStatus.Code = objBindedInstallableWaterPump.ServiceStatus.Code;
                            p_objInstallableWaterPump.TotalUsage = objBindedInstallableWaterPump.TotalUsage;
                            p_objInstallableWaterPump.UsageDate  = objBindedInstallableWaterPump.InstalledDate;
                        }
                        else
                        {
                            result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                                "Failed to get Water Pump object's reference from Complist in LoadInstallableAssetByAssetKey().");
                        }
                    }
                    else
                    {
                        // A successful load that found no row is turned into a NODATAFound error.
                        // ExchangeAsset then stops before it touches the removable pump.
                        result = result + new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error,
                            "No data found against" + objInstallableAsset.AssetKey + " in LoadInstallableAssetByAssetKey().");
                    }
                }
                else
                {
                    result = result + new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error,
                        "Failed while loading Water Pump object in LoadInstallableAssetByAssetKey().");
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed to get Asset object's reference from Complist in LoadInstallableAssetByAssetKey().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : Wrapper function for Form controls. Get form's controls value from the ASP.NET Controls.
        /// </summary>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            // Reads a checkbox-style value through the decorated control name. An empty value
            // leaves the ref argument unchanged. A null value is reported as NOCONTROLFound, with
            // no fallback to FindControl as the other overloads have.
            Result result = Result.Success;

            object objValue = GetControlValue(GetDecoratedName(p_strControlName ));
            if (objValue != null)
            {
                if (Converter.CastToString(objValue).Length > 0)
                {
                    // Converter.StringToBoolean turns the posted text into the flag; callers pass
                    // false as the default.
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(objValue));
                }
            }
            else
            {
                result = result +
                    new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
            }

            return result;
        }

        /// <summary>
        /// What It Is : Wrapper function for Form controls. Get form's controls value from the ASP.NET Controls.
        /// </summary>
        private Result GetFormControlValue(string p_strControlName, ref double p_dbControlValue)
        {
            // Reads a numeric value. It first tries the posted value under the decorated name and
            // falls back to the Text of the EditBox found under that name. An empty posted value
            // leaves the ref argument at the caller's default.
            Result result = Result.Success;

            object objValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (objValue != null)
            {
                if (Converter.CastToString(objValue).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(objValue);
                }
            }
            else
            {
                // The fallback does not check for empty text, so an empty edit box is passed
                // straight to Converter.CastToDouble.
                EditBox editBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editBox != null)
                {
                    p_dbControlValue = Converter.CastToDouble(editBox.Text);                  
                }
                else
                {
                    result = result +
                        new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                            "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
                }
            }

            return result;
        }


        /// <summary>
        /// What It Is : Wrapper function for Form controls. Get form's controls value from the ASP.NET Controls.
        /// </summary>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            // Unlike the other overloads, the first lookup uses GetControlValueContaining with the
            // plain control name. The EditBox fallback still uses the decorated name, and empty
            // text there is copied as is.
            Result result = Result.Success;

            // An empty string from this lookup leaves the caller's default in place, which the
            // empty-ID checks elsewhere rely on.
            object objValue = GetControlValueContaining(p_strControlName );
            if (objValue != null)
            {
                if (Converter.CastToString(objValue).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(objValue);
                }
            }
            else
            {
                EditBox editBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editBox != null)
                {
                    p_strControlValue = editBox.Text;    
                }
                else
                {
                    result = result +
                        new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                            "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
                }
            }

            return result;
        }


        /// <summary>
        /// What It Is : Wrapper function for Form controls. Get form's controls value from the ASP.NET Controls.
        /// </summary>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            // Reads a date. Non-empty text goes to Convert.ToDateTime, which throws
            // FormatException for text it cannot parse. Empty text leaves the caller's default in
            // place.
            Result result = Result.Success;

            object objValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (objValue != null)
            {
                if (Converter.CastToString(objValue).Length > 0 )
                {
                    p_dtControlValue = Convert.ToDateTime(objValue);
                }
            }
            else
            {
                EditBox editBox = FindControl(GetDecoratedName( p_strControlName)) as EditBox;
                if (editBox != null)
                {
                    // Here the empty-text guard keeps a blank edit box at the default date instead
                    // of attempting a conversion.
                    if (!string.IsNullOrEmpty(editBox.Text)) p_dtControlValue = Convert.ToDateTime(editBox.Text);
                }
                else
                {
                    result = result +
                        new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                            "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is used to set the Text boxes to its initial state.
        /// </summary>
        private Result ClearAssetInformation(bool p_bStatusOnly)
        {
            Result result = Result.Success;
            // With p_bStatusOnly true, nothing is set. With false, the removable detail boxes are
            // blanked, the expire checkbox is unchecked, and the expire fields are disabled and
            // emptied.
            if (!p_bStatusOnly)
            {
                result = result + SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault );
                result = result + SetControlValueContaining(m_RemovableAssetPosition, NullDefault.StringDefault );
                result = result + SetControlValueContaining(m_RemovableAssetAddress, NullDefault.StringDefault );
                result = result + SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
                result = result + SetExpireAssetControlValues(false, NullDefault.StringDefault , NullDefault.DateTimeDefault );                
            }

            return result;
        }
    
        /// <summary>
        /// What It Is : This function is used to Clear the Controls and all the state values.
        /// </summary>
        private Result ClearControlValues( bool p_bClear)
        {
            // Resets the whole form. Both readings go to "0" and the IDs and removable details are
            // blanked. When that succeeds, the removable components are cleared and the initial
            // values re-applied. The selected-ID state is always reset.
            Result result = Result.Success;
            
            // For Reading Zero
            result = result + SetControlValueContaining(m_InstallableAssetReading, "0" );
            
            // For Install Asset Textbox
            result = result + SetControlValueContaining(m_InstallableAssetId, NullDefault.StringDefault );
            
            // For Intsall Asset ZeroReading checkBox
            result = result + SetControlAttribute(m_InstallableAssetZeroReading, "checked", false);

            // Remove Asset Textbox setting
            result = result + SetControlValueContaining(m_RemovableAssetId, NullDefault.StringDefault );

            // For Reading Zero
            result = result + SetControlValueContaining(m_RemovableAssetReading, "0" );
            
            // Date Installed
            result = result + SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault );
            
            // Position
            result = result + SetControlValueContaining(m_RemovableAssetPosition, NullDefault.StringDefault );
            
            // Address
            result = result + SetControlValueContaining(m_RemovableAssetAddress, NullDefault.StringDefault );
            
            // For Remove Asset Zero Reading checkBox
            result = result + SetControlAttribute(m_RemovableAssetZeroReading, "checked", false);

            // The bound removable pump and the removable asset component are cleared only if every
            // control reset succeeded. Otherwise stale component data can remain.
            if (result.IsSuccess)
            {
                result = result + SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);

                IWaterPump objRemovableWaterPump = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterPump;
                if (objRemovableWaterPump != null)
                {
                    result = result + objRemovableWaterPump.Clear();
                }
                
                IAsset objRemovableAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                if (objRemovableAsset != null)
                {
                    result = result + objRemovableAsset.Clear();
                }
            }

            // Passed as true only by the Clear button. Save passes false, so the service-status
            // boxes and the copy-information checkbox survive a save.
            if (p_bClear)
            {
                result = result + SetControlAttribute("chkCopyInformation", "checked", false );
                result = result + SetControlValueContaining(m_RemovableAssetServiceStatus, NullDefault.StringDefault );
                result = result + SetControlValueContaining(m_InstallableAssetServiceStatus, NullDefault.StringDefault);
            }
            
            // SetInitialValues sets the bound installable InstalledDate to the current time, so
            // the exchange date shows now again after a clear.
            if (result.IsSuccess)
            {
                result = result + SetInitialValues();
            }
            
            // These run whatever the result, so the next text-change event treats any typed ID as
            // new and loads it again.
            SaveStateValue(m_SVSelectedRemovableAssetId, NullDefault.StringDefault );
            SaveStateValue(m_SVSelectedInstallableAssetId, NullDefault.StringDefault );

            return result;
        }

        /// <summary>
        ///  What It Is : This function is used to get all the controls available in InitialLoad and
        ///               to set its respective binded properties.
        /// </summary>
        private Result GetControlsAndSetBindProperty()
        {
            // Each call finds an edit box by ID and sets its Bind path and Moniker. The first path
            // segment names the CompList component and the rest names the property. A missing
            // control adds a NOCONTROLFound error but does not stop the remaining bindings.
            Result result = Result.Success;
            string strBindProperty = NullDefault.StringDefault;
            
            // The exchange-date box is bound to the installable pump's InstalledDate. That value
            // is later copied as both InstalledDate and UsageDate in
            // LoadInstallableAssetByAssetKey.
            strBindProperty  = "BindedInstallableWaterPump.InstalledDate";
            result = result + SetBindPropertyForEditBox(m_ExchangeDate, strBindProperty, m_WATERPUMPMoniker  );
            
            strBindProperty = "InstallableAsset.ID";
            result = result + SetBindPropertyForEditBox(m_InstallableAssetId, strBindProperty , m_ASSETMoniker);
            
            strBindProperty = "RemovableAsset.ID";
            result = result + SetBindPropertyForEditBox(m_RemovableAssetId, strBindProperty, m_ASSETMoniker);
            
            strBindProperty = "BindedRemovableWaterPump.TotalUsage";
            result = result + SetBindPropertyForEditBox(m_RemovableAssetReading, strBindProperty, m_ASSETMoniker  );
            
            strBindProperty = "BindedRemovableWaterPump.ServiceStatus.Code";
            result = result + SetBindPropertyForEditBox(m_RemovableAssetServiceStatus, strBindProperty, m_WATERPUMPMoniker);

            strBindProperty = "BindedRemovableWaterPump.InstalledDate";
            result = result + SetBindPropertyForEditBox(m_InstalledDate , strBindProperty, m_WATERPUMPMoniker  );
            
            strBindProperty = "BindedRemovableWaterPump.Position";
            result = result + SetBindPropertyForEditBox(m_RemovableAssetPosition, strBindProperty, m_WATERPUMPMoniker    );

            strBindProperty = "BindedInstallableWaterPump.TotalUsage";
            result = result + SetBindPropertyForEditBox(m_InstallableAssetReading , strBindProperty, m_WATERPUMPMoniker  );

            strBindProperty = "BindedInstallableWaterPump.ServiceStatus.Code";
            result = result + SetBindPropertyForEditBox(m_InstallableAssetServiceStatus, strBindProperty, m_WATERPUMPMoniker);
            return result;
        }

        /// <summary>
        /// What It Is : This function is a wrapper function to set Bind Property to the Edit Boxes.
        /// </summary>
        private Result SetBindPropertyForEditBox(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            // Finds the control with FindControl and only sets Bind and Moniker when it is an
            // EditBox. A control that is missing or of another type yields NOCONTROLFound.
            Result result = Result.Success;

            EditBox controlName = FindControl(p_strControlId) as EditBox;
            if (controlName != null)
            {
                controlName.Bind = p_strBindProperty;
                controlName.Moniker = p_strMoniker ;
            }
            else
            {
                result = result +
                    new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, 
                        p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is a wrapper function to set Bind Property to the Check Boxes.
        /// </summary>
        private Result SetBindPropertyForCheckBox(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            // The CheckBox counterpart of SetBindPropertyForEditBox, with the same not-found
            // handling.
            Result result = Result.Success;

            CheckBox controlName = FindControl(p_strControlId) as CheckBox;
            if (controlName != null)
            {
                controlName.Bind = p_strBindProperty;
                controlName.Moniker = p_strMoniker;
            }
            else
            {
                result = result +
                    new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForCheckBox.");
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is used to set initial values and controls while the very first time the
        ///              applet is loaded.        
        /// </summary>
        private Result SetInitialValues()
        {
            // Sets the exchange date to now through the bound installable pump. If the removable
            // pump is already loaded, it also shows that pump's address in the address box.
            Result result = Result.Success;
            
            IWaterPump objInstallableWaterPump = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterPump;
            if (objInstallableWaterPump != null)
            {
                objInstallableWaterPump.InstalledDate = DateTime.Now;
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, 
                    "NULL WaterPump object in CompList() in SetInitialValues.");
            }

            // The address box is set directly, not through binding. It is filled only when the
            // removable pump is already loaded.
            IWaterPump objRemovableWaterPump = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterPump;
            if (objRemovableWaterPump.IsLoaded)
            {
                string strAddress = NullDefault.StringDefault;
                result = result + objRemovableWaterPump.Address.AsString(ref strAddress);
                result = result + SetControlValue(m_RemovableAssetAddress, strAddress );
            }
            return result;
        }
        
        /// <summary>
        /// What It Is : This function is used to Set all the Install Asset Information available 
        ///              in waterPump object.
        /// </summary>
        private Result SetInstallableAssetInformation(int p_iAssetKey)
        {
            // Loads a separate pump by key so that the bound installable pump only takes on the
            // TotalUsage. Its InstalledDate and status, which reflect form entries, are left
            // alone.
            Result result = Result.Success;
            
            IWaterPump objInstallableWaterPump = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
            if (objInstallableWaterPump != null)
            {
                objInstallableWaterPump.AssetKey = p_iAssetKey;
                
                result = result + objInstallableWaterPump.LoadByKey();
                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound )
                    {
                        // Only TotalUsage is copied, which fills the installable reading box bound
                        // to it.
                        IWaterPump objBindedInstallableWaterPump = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterPump;
                        if ( objBindedInstallableWaterPump != null)
                        {
                            objBindedInstallableWaterPump.TotalUsage = objInstallableWaterPump.TotalUsage;
                        }
                        else
                        {
                            result = result + new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                                "Failed to get Water Pump object's reference from Complist in SetInstallableAssetInformation().");
                        }
                    }
                    else
                    {
                        result = result + new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error,
                            "No data found against Asset Key " + objInstallableWaterPump.AssetKey + " in SetInstallableAssetInformation().");
                    }
                }
                else
                {
                    result = result + new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error,
                        "Failed while loading Water Pump object in SetInstallableAssetInformation()");
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, 
                    "WaterPump New Object is not Created in SetInstallableAssetInformation().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : This function is used to Set all the Remove Asset Information available 
        ///              in waterPump object.
        /// </summary>
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            // Reloads the bound removable pump by key and pushes address, position and installed
            // date into the controls. The status code the user already had is kept across the
            // reload.
            Result result = Result.Success;
            
            IWaterPump objRemovableWaterPump = CompList.GetByID( m_BIND_REMOVABLEASSET ) as IWaterPump;
            if ( objRemovableWaterPump != null)
            {
                // The service status code is captured before Clear and restored after the load.
                // Example: with "OUT" entered in the bound status box, clearing and reloading the
                // pump still leaves "OUT" on it.
                string strServiceStatus = objRemovableWaterPump.ServiceStatus.Code;

                result = result + objRemovableWaterPump.Clear();
                if (result.IsSuccess)
                {
                    objRemovableWaterPump.AssetKey = p_iAssetKey;
                    result = result + objRemovableWaterPump.LoadByKey();
                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound )
                        {
                            string strAddress = NullDefault.StringDefault;
                            result = result + objRemovableWaterPump.Address.AsString(ref strAddress);

                            // Address, position and installed date are written to the controls
                            // explicitly. The address box has no binding, and these values must
                            // appear right after the reload.
                            result = result + SetControlValue(m_RemovableAssetAddress, strAddress );
                            result = result + SetControlValue(m_RemovableAssetPosition, objRemovableWaterPump.Position);
                            result = result + SetControlValue(m_InstalledDate, objRemovableWaterPump.InstalledDate );
                            objRemovableWaterPump.ServiceStatus.Code = strServiceStatus;
                        }
                        else
                        {
                            result = result + new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error,
                                "No data found against Asset Key" + objRemovableWaterPump.AssetKey + " in SetRemovableAssetInformation().");
                        }
                    }
                    else
                    {
                        result = result + new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error,
                            "Failed while loading Water Pump object in SetRemovableAssetInformation()");
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error,
                    "Failed to get Water Pump object's reference from Complist in SetRemovableAssetInformation().");
            }

            return result;
        }

        /// <summary>
        /// What It Is : Applet validation for the exchange date.
        /// </summary>
        private Result ValidateExchangeDate(out bool p_bValidExchangeDate)
        {
            // Checks the exchange date against the value read from the installed-date control.
            // valid starts false and is set only by the comparison.
            Result result = Result.Success;
            bool valid = false;
            IWaterPump objInstallableWaterPump = CompList.GetByID(m_BIND_INSTALLABLEASSET ) as IWaterPump;            
            if (objInstallableWaterPump != null)
            {   
                // The exchange date is taken from the bound installable pump's InstalledDate,
                // which carries the exchange-date box.
                DateTime dtInstalledDate = objInstallableWaterPump.InstalledDate;
                DateTime dtExchangeDate = NullDefault.DateTimeDefault;
                // Reads the installed-date control; if it is blank the date stays at the default
                // value.
                result = result + GetFormControlValue(m_InstalledDate, ref dtExchangeDate);
                if (result.IsSuccess)
                {       
                    // Valid only when CompareTo returns exactly 1, meaning the first date is
                    // later. Equal dates give 0 and fail, and show InvalidExchangedate against the
                    // exchange-date box.
                    int iResult = dtInstalledDate.CompareTo(dtExchangeDate);
                    if (iResult == 1)
                    {
                        valid = true;
                    }
                    else
                    {
                        result = result + DisplayMessage("InvalidExchangedate", m_ExchangeDate);
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed to get Water Pump object's reference from Complist in ValidateExchangeDate().");
            }

            p_bValidExchangeDate = valid;
            return result;
        }
        
        /// <summary>
        /// What It Is : This function is used to validate that the selected installable asset 
        ///              falls on applet validation.
        /// </summary>
        private Result ValidateInstallableAssetUnitId(out bool p_bValidInstallableAssetUnitId)
        {
            // Checks the installable ID by looking it up with the fixed asset type. It accepts
            // only an asset that is not yet placed and not expired as of the exchange date.
            Result result = Result.Success;
            bool valid = false;
            IAsset objInstallableAsset = CompList.GetByID(m_INSTALLABLEASSET ) as IAsset;
            if ( objInstallableAsset != null)
            {
                String assetId = objInstallableAsset.ID;
                // The asset type is set on the component before the lookup, so
                // LoadAssetByIDandType searches by both the typed ID and this type.
                objInstallableAsset.AssetType.AssetType = m_AssetType;

                result = result + objInstallableAsset.LoadAssetByIDandType();
                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {  
                        // An AddressKey of 1 or less passes on to the expiry check. Anything
                        // greater shows InstalledAsset against the installable ID box.
                        if (objInstallableAsset.Address.AddressKey <= 1)
                        {
                            DateTime dtExchangeDate = NullDefault.DateTimeDefault;
                            result = result + GetFormControlValue(m_ExchangeDate, ref dtExchangeDate);
                            // Accepted when the expire date is after the exchange date or was
                            // never set. Example: an asset expiring on the exchange day is not
                            // later than that day, so ExpiredAsset is shown.
                            if ((objInstallableAsset.ExpireDate > dtExchangeDate) || 
                                ( objInstallableAsset.ExpireDate == NullDefault.DateTimeDefault ))
                            {
                                valid = true;
                            }
                            else
                            {
                                result = result + DisplayMessage("ExpiredAsset", m_InstallableAssetId);
                            }
                        }
                        else
                        {
                            result = result + DisplayMessage("InstalledAsset", m_InstallableAssetId );
                        }
                    }
                    else
                    {
                        result = result + DisplayMessage("InvalidAssetId", m_InstallableAssetId );
                    }   
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed while loading from Complist in ValidateInstallableAssetUnitId().");
            }

            p_bValidInstallableAssetUnitId = valid;
            return result;
        }

        /// <summary>
        /// What It Is : This function is used to validate that the selected remove asset falls on the applet validation.
        /// </summary>
        private Result ValidateRemovableAssetUnitId(out bool p_bValidRemovableAssetUnitId)
        {
            // The mirror of the installable check, with the opposite AddressKey test. A found
            // asset must have an AddressKey above 1, otherwise NotInstalled is shown. There is no
            // expiry check.
            Result result = Result.Success;
            bool valid = false;
            IAsset objRemovableAsset = CompList.GetByID(m_REMOVABLEASSET ) as IAsset;
            if ( objRemovableAsset != null)
            {
                String assetId = objRemovableAsset.ID;
                objRemovableAsset.AssetType.AssetType = m_AssetType;

                result = result + objRemovableAsset.LoadAssetByIDandType();
                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound )
                    {
                        if (objRemovableAsset.Address.AddressKey > 1)
                        {
                            valid = true;
                        }
                        else
                        {
                            result = result + DisplayMessage("NotInstalled", m_RemovableAssetId);
                        }
                    }
                    else
                    {
                        result = result + DisplayMessage("InvalidAssetId", m_RemovableAssetId);
                    }
                }
            }
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed while loading from Complist in ValidatesRemovableAssetUnitId().");
            }

            p_bValidRemovableAssetUnitId = valid;
            return result;
        }

        /// <summary>
        /// What It Is : This function is used to validate all the fields available in the applet
        /// </summary>
        private Result ValidateUserInput(out bool p_bValid)
        {
            // Runs the field checks in order and ANDs each outcome into valid. A check gives false
            // and shows its message without failing the Result, so later checks still run and
            // several messages can appear at once.
            Result result = Result.Success;
            // valid starts true and can only turn false. validField is reset by each check through
            // its out parameter.
            bool valid = true;
            bool validField = false;

            // Validate Exchange Date
            result = result + ValidateExchangeDate(out validField);
            valid &= validField;

            // Validate Zero Reading in Install Asset Reading
            if (result.IsSuccess)
            {
                result = result + ValidateZeroReading(m_InstallableAssetReading, out validField);
                valid &= validField;
            }

            // Validate Zero Reading in Remove Asset Reading
            if (result.IsSuccess)
            {
                result = result + ValidateZeroReading(m_RemovableAssetReading, out validField);
                valid &= validField;
            }

            if (result.IsSuccess)
            {
                result = result + ValidateRemovableAssetUnitId(out validField);
                valid &= validField;
            }

            if (result.IsSuccess)
            {
                result = result + ValidateInstallableAssetUnitId(out validField);
                valid &= validField;
            }

            // The expire date is checked only while the expire checkbox is ticked, so unticked
            // expire fields never block a save.
            if (result.IsSuccess)
            {
                bool expireStatus = false;
                result = result + GetFormControlValue(m_EXPIREASSETCheckBox, ref expireStatus);
                if (result.IsSuccess)
                {
                    if (expireStatus)
                    {
                        result = result + ValidateExpireDate(out validField);
                        valid &= validField;
                    }
                }
            }

            p_bValid = valid;
            return result;
        }

        /// <summary>
        /// What It Is :This function is used to validate Expire date
        /// </summary>
        private Result ValidateExpireDate(out bool bValid)
        {
            // Compares only the date parts, so the time of day on either value is ignored.
            // Expiring on the exchange day itself is accepted.
            Result result = Result.Success;
            bValid = false;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;
            DateTime dtExchangeDate = NullDefault.DateTimeDefault;
            result = result + GetFormControlValue(m_ExchangeDate , ref dtExchangeDate);
            result = result + GetFormControlValue(m_EXPIREDDATEEditBox, ref dtExpireDate);
            if (result.IsSuccess)
            {
                // Example: an expire date one day before the exchange date gives a negative
                // comparison, so bValid stays false and InvalidExpireDate is shown on the
                // expire-date box.
                if (dtExpireDate.Date.CompareTo(dtExchangeDate.Date) >= 0)
                {
                    bValid = true;
                }
                else
                {
                    bValid = false;
                    result = result + DisplayMessage("InvalidExpireDate", m_EXPIREDDATEEditBox);
                }
                 
            }
            return result;
        }
        /// <summary>
        /// What It Is : This function is used to validate the Installable Asset's Reading must be greater than zero(if we select zero reading button).
        /// </summary>
        private Result ValidateZeroReading(String p_strControlId, out bool p_bValidZeroReading)
        {
            // Picks the reading and zero-reading checkbox that belong to the given control ID. Any
            // ID other than the installable reading is treated as the removable one.
            Result result = Result.Success;

            double dReading = NullDefault.DoubleDefault; 
            bool valid = false;
            bool zeroReadingFlag = false;
            
            if (p_strControlId.Equals(m_InstallableAssetReading))
            {
                result = result + GetFormControlValue(m_InstallableAssetZeroReading, ref zeroReadingFlag );
                result = result + GetFormControlValue( m_InstallableAssetReading, ref dReading );
            }
            else
            {
                result = result + GetFormControlValue(m_RemovableAssetZeroReading, ref zeroReadingFlag);
                result = result + GetFormControlValue(m_RemovableAssetReading, ref dReading);
            }

            if (result.IsSuccess)
            {   
                // A non-zero reading is always valid. A zero reading is valid only with its
                // checkbox ticked. Example: a reading of 0 with the box unticked fails with
                // InvalidZeroReading; 0 with the box ticked, or 12.5, passes.
                if (( zeroReadingFlag ) || ( dReading != 0.0 ))
                {
                    valid = true;
                }
                else
                {
                    result = result + DisplayMessage("InvalidZeroReading", p_strControlId );
                }
            }

            p_bValidZeroReading = valid;
            return result;
        }

        /// <summary>
        /// When the Expire Asset Check box is checked to expire the remove asset.
        /// </summary>
        public Result OnCheckChangeExpireAsset()
        {
            // Fills or clears the expire fields when the checkbox changes. Unticking passes false
            // with empty defaults, which disables the fields and blanks them.
            Result result = Result.Success;

            Boolean checkState;
            String strEmployeeId;
            DateTime dtExpireDate;
            checkState = NullDefault.BoolDefault;
            strEmployeeId = NullDefault.StringDefault;
            dtExpireDate = NullDefault.DateTimeDefault;
            result = result + GetFormControlValue(m_EXPIREASSETCheckBox, ref checkState);
            if (result.IsSuccess)
            {
                if (checkState)
                {
                    IAsset objRemovableAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                    if (objRemovableAsset != null)
                    {                        
                        // If the removable asset has neither an expirer nor an expire date, the
                        // fields default to the current user's employee ID and the exchange date.
                        // Otherwise the stored values are shown.
                        if (objRemovableAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault) &&
                            objRemovableAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault ) == 0)
                        {
                            strEmployeeId = CurrentUser.Employee.EmployeeID;
                            result = result + GetFormControlValue(m_ExchangeDate, ref dtExpireDate);
                        }
                        else
                        {
                            strEmployeeId = objRemovableAsset.ExpiredBy.EmployeeID;
                            dtExpireDate = objRemovableAsset.ExpireDate;
                        }
                    }
                    else
                    {
                        result = result +
                            new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                                "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }

            }

            // The controls are updated only when every read above succeeded, so a failed read
            // leaves the fields as they were.
            if (result.IsSuccess)
            {
                result = result + SetExpireAssetControlValues(checkState, strEmployeeId, dtExpireDate);
            }

            return result;
        }

        /// <summary>
        /// When the ExpireBy edit box is clicked.
        /// </summary>
        public Result OnClickExpiredBy()
        {
            Result result = Result.Success;

            string strEmployeeId = NullDefault.StringDefault;
            result = result + GetFormControlValue(m_EXPIREDBYEditBox, ref strEmployeeId);

            if (result.IsSuccess)
            {
                // Opens the generic search on the Employee resource keyed by Employee.EmployeeID;
                // the selection comes back through OnCloseExpiredBy.
                result = result + this.OpenGenericSearchWindow(new EventDelegate(OnCloseExpiredBy),
                    true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }

            return result;
        }

        /// <summary>
        /// Callback function of OnClickExpiredBy.
        /// </summary>
        public Result OnCloseExpiredBy(params object[] p_objEmployee)
        {
            Result result = Result.Success;

            string strEmployeeId = NullDefault.StringDefault;
            // Acts only when the first argument is a GridState; otherwise the expired-by box keeps
            // its value. It reads the first selected row.
            if (p_objEmployee != null && p_objEmployee.Length > 0 && p_objEmployee[0] is GridState )
            {
                GridState gridState = (GridState)p_objEmployee[0];
                GridState.GridRow selectedRow = gridState.SelectedRows[0];

                object objEmployeeId = selectedRow.Cells["Employee.EmployeeID"].Value;                                
                if (objEmployeeId != null)
                {
                    strEmployeeId = Converter.CastToString(objEmployeeId);
                }

                // Writes the chosen employee ID, or an empty string when the row's EmployeeID cell
                // is null.
                result = result + SetControlValue(m_EXPIREDBYEditBox, strEmployeeId );
            }

            return result;
        }
        /// <summary>
        ///  Get the Expire By and Date values from the controls and set in Water pump.
        /// </summary>
        private Result GetExpireValuesFromControls(IWaterPump p_objWaterPump)
        {
            // Copies the expired-by and expire-date boxes onto the pump's Asset. Only if both
            // reads succeed are they mirrored onto the pump's own ExpireDate and ExpiredBy. A
            // blank date box leaves the default date.
            Result result = Result.Success;

            string strEmployeeId = NullDefault.StringDefault;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;

            result = result + GetFormControlValue(m_EXPIREDBYEditBox, ref strEmployeeId);
            result = result + GetFormControlValue(m_EXPIREDDATEEditBox, ref dtExpireDate);
            
            if (result.IsSuccess)
            {
                p_objWaterPump.Asset.ExpiredBy.EmployeeID = strEmployeeId;
                p_objWaterPump.Asset.ExpireDate = dtExpireDate;
            }

            if (result.IsSuccess)
            {
                // The pump's own expiry fields are taken from its Asset after the values are
                // written there, so both places hold the same data for the exchange.
                p_objWaterPump.ExpireDate  = p_objWaterPump.Asset.ExpireDate ;
                result = result + p_objWaterPump.ExpiredBy.CopyFrom( p_objWaterPump.Asset.ExpiredBy );
            }

            return result;
        }

        /// <summary>
        /// The main purpose of LoadAsset is to get access to asset attributes defined
        /// under the relevant asset type.
        /// </summary>
        private Result LoadAsset(int p_iAssetKey)
        {
            // Loads the removable asset by key and then sets the expire controls from its stored
            // expiry.
            Result result = Result.Success;

            IAsset objAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            if (objAsset != null)
            {
                // The key goes through PrimaryKey here, while the water-pump loads elsewhere set
                // AssetKey.
                objAsset.PrimaryKey = p_iAssetKey;
                result = result + objAsset.LoadByKey();
                if (result.IsSuccess)
                {
                    result = result + SetAssetInformation(objAsset);
                }
            } 
            else
            {
                result = result + new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Unable to load Asset object from Complist in LoadAsset().");
            }

            return result;
        }
      
        /// <summary>
        /// Function is used to set all the controls related to Expire Asset.
        /// </summary>
        private Result SetExpireAssetControlValues(bool p_bEnable, string p_sExpiredBy, DateTime p_dExpiredDate)
        {
            // Sets enabled and Required together from the same flag, so the expire fields are
            // never required while they are disabled.
            Result result = Result.Success;

            result = result + SetControlAttribute(m_EXPIREDBYEditBox, "enabled", p_bEnable);
            result = result + SetControlAttribute(m_EXPIREDBYEditBox, "Required", p_bEnable);
            result = result + SetControlValue(m_EXPIREDBYEditBox, p_sExpiredBy );

            result = result + SetControlAttribute(m_EXPIREDDATEEditBox, "enabled", p_bEnable);
            result = result + SetControlAttribute(m_EXPIREDDATEEditBox, "Required", p_bEnable);
            // A default date is shown as an empty box; any other date is shown with
            // ToShortDateString, in the short date format of the current culture.
            result = result + SetControlValue(m_EXPIREDDATEEditBox, p_dExpiredDate == NullDefault.DateTimeDefault ?
                NullDefault.StringDefault : p_dExpiredDate.ToShortDateString());
            
            return result;
        }
        /// <summary>
        /// Sets the asset information..
        /// </summary>
        private Result SetAssetInformation(IAsset p_objAsset)
        {
            // Derives the expire checkbox state from the asset and passes the same state on to the
            // expire fields.
            Result result = Result.Success;

            Boolean bChecked = NullDefault.BoolDefault ;
            String strEmployeeId = NullDefault.StringDefault;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;

            // Checked only when the trimmed employee ID is non-empty and the expire date is not
            // the default. An asset with an expirer but no date stays unchecked with blank,
            // disabled fields.
            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault ))
            {
                if (p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault ) != 0)
                {
                    bChecked = true;
                    strEmployeeId = p_objAsset.ExpiredBy.EmployeeID;
                    dtExpireDate = p_objAsset.ExpireDate;
                }
            }

            // The checkbox value is set first. The related fields are updated only if that
            // succeeded.
            result = result + SetControlValue(m_EXPIREASSETCheckBox,bChecked );
            if (result.IsSuccess)
            {
                result = result + SetExpireAssetControlValues(bChecked, strEmployeeId, dtExpireDate);
            }

            return result;
        }
        #endregion
    }
}
