/*
 * Runs a web form that installs a water pump asset at an address. The user picks or types an asset
 * ID, chooses an address in an embedded address applet, fills in position, service status and
 * reading, and saves. Two components are kept in CompList under the keys "WaterPump" and "Asset":
 * the pump holds the install data the form edits, and the asset holds the chosen asset's identity.
 * SetDefaultValues must add both before the load and event handlers run, because those handlers
 * fetch them back by key. On save, the asset, address and reading are validated, then a fresh pump
 * is loaded by asset key, filled from the form's pump and installed. Session state keeps the last
 * selected asset ID and a popup-open flag, so text-change lookups are skipped while the asset
 * picker is pending.
 */
using System;
using System.Collections;
using System.Web.UI;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using static Welririx.Core.ServerApplication;
using Welririx.UI.AmSecurityArea;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Visual applet for the install page. The public On* methods are page event handlers and popup
    /// callbacks, and the private helpers do the reading, validation and messaging. Nearly every
    /// method builds a Result with +=, and a later step usually runs only while IsSuccess still
    /// holds, so adding a step after a failing one changes nothing unless it is placed outside
    /// those checks.
    /// </summary>
    public class InstallWaterPumpApplet : VisualApplet
    {
        #region Constants

        /// <summary>
        /// Key under which the form's pump component is stored in CompList; install data such as
        /// date, address, position and reading are read from this component.
        /// </summary>
        private const string m_WATERPUMP = "WaterPump";
        /// <summary>
        /// Key for the asset component in CompList, which carries the ID, key, type, expiry date
        /// and address of the asset being installed.
        /// </summary>
        private const string m_ASSET = "Asset";
        private const string m_WATERPUMPMoniker = "Welririx.AssetManagement.Water.WaterPump";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ADDRESSMoniker = "Welririx.Property.Address";
        /// <summary>
        /// Child applet that pops up the asset picker grid; its close callback receives a GridState
        /// whose selected row carries Asset.ID and Asset.AssetKey cells.
        /// </summary>
        private const string m_ASSETIdPopUpApplet = "Welririx.AssetManagement.AssetControl_GenericApplet";
        /// <summary>
        /// Relative page path, appended to base.PagePath by the PageUrl property below.
        /// </summary>
        private const string m_INSTALLPUMPPageUrl = "/WaterPump/InstallWaterPump.aspx";
        /// <summary>
        /// Session-state key for the last asset ID that was looked up. It is compared with the
        /// current ID so that lookups run only when the ID actually changes.
        /// </summary>
        private const string m_SVSelectedAssetId = "SelectedAssetId";
        /// <summary>
        /// Asset type number passed to the picker popup and written to the asset and pump before
        /// type-specific calls. Keeping it in one constant makes the picker filter,
        /// LoadAssetByIDandType and IsPositionRequired all work with the same type.
        /// </summary>
        private const int m_AssetType = 44;

        /// <summary>
        /// Control IDs on the install page. They are used to read values, write values, bind
        /// controls to component properties and attach validation messages, so renaming a control
        /// on the page means changing the matching constant here.
        /// </summary>
        private const string m_AssetId = "ebAssetId";
        private const string m_InstalledDate = "ebInstalledDate";
        private const string m_Address = "AddressControl";
        private const string m_AddressKey = "ebAddressKey";
        private const string m_Position = "ebPosition";
        private const string m_Reading = "ebReading";
        private const string m_ZeroReading = "chkZeroReading";
        private const string m_ServiceStatus = "ebServiceStatus";

        protected override string PageUrl
        {
            // Builds the full page address from the base path plus the install page's relative
            // path; InitView and the window-opening overload both use it.
            get { return (base.PagePath + m_INSTALLPUMPPageUrl); }
        }

        #endregion

        #region CleanUp
        protected override void CleanUpStateSettings()
        {
            // Base cleanup runs first, then the two session values this applet owns are removed,
            // so the next time the page opens it has no stale selected ID and no leftover popup
            // flag.
            base.CleanUpStateSettings();
            ClearStateValue(m_SVSelectedAssetId);
            ClearStateValue("InPopup");
        }
        #endregion

        #region SetDefaultValues

        /// <summary>
        /// SetDefaultValues is used to create new component object .
        /// </summary>
        /// <returns></returns>
        protected override Result SetDefaultValues()
        {
            // Components are created only after the base defaults succeed; a failed base result
            // skips creation and is returned as is.
            var rtResult = Result.Success;

            rtResult += base.SetDefaultValues();

            if (rtResult.IsSuccess)
            {
                // Field-level validation mode, so ValidatePageControls in the popup callback and
                // in save checks individual fields.
                PageValidationMode = PageValidationMode.Field;
                // Seeds the popup flag. OnTextChangeInstallableAssetId unboxes this value straight
                // to bool, and unboxing a missing (null) value would throw, so it must exist
                // before any text-change event.
                SaveStateValue("InPopup", false);
                // A pump that cannot be created is simply not added, and rtResult still reports
                // success; later lookups by m_WATERPUMP then take their not-found branches.
                IWaterPump objWaterPump = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
                if (objWaterPump != null)
                    CompList.Add(objWaterPump, m_WATERPUMP);

                IAsset objAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;
                if (objAsset != null)
                    CompList.Add(objAsset, m_ASSET);
            }
            return rtResult;
        }

        #endregion

        #region INITIAL LOAD

        /// <summary>
        /// To Load all the entered information in initial load function.
        /// </summary>
        /// <returns></returns>

        protected override Result InitialLoad()
        {
            Result rtResult = Result.Success;

            // Base load first; the tab title and the initial installed date are set only if
            // everything before them succeeded.
            rtResult += base.InitialLoad();

            if (rtResult.IsSuccess)
                rtResult += base.SetViewTabTitle("Install Pump");

            if (rtResult.IsSuccess)
                rtResult += SetInitialValues();

            return rtResult;
        }

        #endregion

        #region InitView
        /// <summary>
        /// Initialize View
        /// </summary>
        /// <returns>Result</returns>
        ///
        public override Result InitView()
        {
            Result rtResult = Result.Success;

            // Default view entry point: it only points the view at the install page, and
            // components come from SetDefaultValues.
            rtResult += SetViewPage(PageUrl);

            return rtResult;
        }

        /// <summary>
        /// Opens the install page for a known asset, optionally with a preset address. It loads the
        /// asset by key, records its normalized ID in state, and opens the window only when the
        /// asset exists.
        /// </summary>
        public Result InitView(int assetKey, int addressKey)
        {
            Result rtResult = Result.Success;

            IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;
            objAsset.AssetKey =assetKey;
            rtResult += objAsset.LoadByKey();

            // NoDataFound counts as success for Result, so it is checked separately; a missing
            // asset leaves the window unopened and returns the load result.
            if (rtResult.IsSuccess && !rtResult.IsNoDataFound)
            {
                // Stored upper-cased and trimmed, in the same form OnTextChangeInstallableAssetId
                // builds from the asset ID. The first text-change event after opening therefore
                // sees no change and does not look the asset up again.
                string sSelectedAssetID = objAsset.ID.ToUpper().Trim();
                SaveStateValue(m_SVSelectedAssetId, sSelectedAssetID);

                IWaterPump objWaterPump = CompList.GetById<IWaterPump>(m_WATERPUMP);
                // Address keys of 1 or less are treated as "no address" throughout this class, so
                // only a real key is copied onto the form pump.
                if (addressKey > 1)
                    objWaterPump.Address.AddressKey = addressKey;

                // Opens the install page in a window 1000 wide and 636 high.
                rtResult += OpenWindow(PageUrl, 1000, 636);
            }

            return rtResult;
        }


        #endregion

        #region Public Functions
        /// <summary>
        /// Function :OnClickAddressInfoviewer()
        /// Description:This function is for address look up.It will pass the selected address key as parameter
        /// </summary>
        /// <returns></returns>
        public Result OnClickAddressInfoviewer()
        {
            Result rtResult = Result.Success;

            bool isvalid = Welririx.Core.Business.NullDefault.BoolDefault;

            // The address is validated first. Only a valid address (isvalid true) reaches the
            // viewer, so an empty or unmatched address shows its validation message instead of
            // opening the popup.
            rtResult += ValidateAddress(out isvalid);

            if (rtResult.IsSuccess && isvalid)
            {
                int AddressKey = Welririx.Core.Business.NullDefault.IntDefault;
                rtResult += GetAddressKey(out AddressKey);
                if (rtResult.IsSuccess)
                {
                    // Opens the address viewer with the resolved key; when it closes,
                    // OnAddressPopupClosed updates whether the position field is required.
                    rtResult += CallChildApplet("Welririx.Property.AddressViewerApplet", OnAddressPopupClosed, AddressKey);
                }
            }


            return rtResult;
        }

        /// <summary>
        /// Function : OnClickClear()
        /// Description:This function is used to clear the displayed controls.
        /// </summary>
        /// <returns></returns>
        public Result OnClickClear()
        {
            Result rtResult = Result.Success;

            // Full clear: asset, position, reading, zero-reading box, address key, service status
            // and the address search controls are all reset, unlike the partial clear after a
            // successful install.
            rtResult += ClearControlValues(true);

            return rtResult;
        }

        /// <summary>
        /// Function :OnClickInstallableAssetPopUp()
        /// Description:It will popup up all the Installable asset to select from and assign to the water pump .
        /// </summary>
        /// <returns></returns>
        public Result OnClickInstallableAssetPopUp()
        {
            Result rtResult = Result.Success;

            // Marks the popup as open before it is shown, so text-change events on the asset field
            // that arrive while the picker is pending are ignored until the close callback resets
            // the flag.
            SaveStateValue("InPopup", true);
            string installableAssetId = Welririx.Core.Business.NullDefault.StringDefault;

            // Whatever is typed in the asset field is passed to the picker along with
            // "UnInstalled" and the asset type. If the control cannot be read, the popup is not
            // opened, but the flag stays true.
            rtResult += GetFormControlValue(m_AssetId, ref installableAssetId);

            if (rtResult.IsSuccess)
                rtResult += CallChildApplet(m_ASSETIdPopUpApplet, OnInstallableAssetPopUpClose, installableAssetId, "UnInstalled", m_AssetType);
            return rtResult;

        }

        /// <summary>
        /// Function :OnInstallableAssetPopUpClose()
        /// Description:This function will get called from OnClickInstallableAssetPopUp() after closing the Popup.
        /// </summary>
        /// <param name="p_SelectedAsset"> p_SELECTED_VALUE object containing all the information for selected value</param>
        /// <returns></returns>
        public Result OnInstallableAssetPopUpClose(params Object[] p_SelectedAsset)
        {
            Result rtResult = Result.Success;

            // Cleared first so that later text-change events resume lookups, whatever the popup
            // returned.
            SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                // Only a GridState in the first argument is handled. A non-null array of any other
                // shape, or an empty one, returns success without changing anything.
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState dState = p_SelectedAsset[0] as GridState;

                    if (dState != null)
                    {
                        // Only the first selected row is used; the picker returns the asset's ID
                        // and key as named cells.
                        GridState.GridRow gRow = dState.SelectedRows[0];
                        object oValue = gRow.Cells["Asset.ID"].Value;
                        object oAssetKey = gRow.Cells["Asset.AssetKey"].Value;

                        // Both cells must be present. A row missing either one leaves the stored
                        // ID and the components unchanged.
                        if (oValue != null && oAssetKey != null)
                        {
                            string strInstallableAssetValue = Converter.CastToString(oValue);
                            int iAssetKey = Converter.CastToInt(oAssetKey);
                            // The ID is stored exactly as the grid returned it, without the
                            // upper-casing OnTextChangeInstallableAssetId applies. The next
                            // text-change event compares its normalized ID against this string.
                            SaveStateValue(m_SVSelectedAssetId, strInstallableAssetValue);
                            IAsset objInstallableAsset = CompList.GetByID(m_ASSET) as IAsset;
                            if (objInstallableAsset != null)
                                objInstallableAsset.ID = strInstallableAssetValue;

                            // When page validation fails, focus goes back to the control that
                            // raised the event, and the asset's reading is not loaded.
                            if (!ValidatePageControls())
                            {
                                rtResult += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return rtResult;
                            }

                            // Loads the chosen pump by key and copies its total usage into the
                            // form pump and the reading field.
                            rtResult += SetInstallableAssetInformation(iAssetKey);
                        }
                    }
                }
            }

            else
            {
                // A null argument array is the only case reported as an error; the other
                // non-matching shapes above return success.
                rtResult += new Result(this, (long)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
            }

            return rtResult;
        }

        /// <summary>
        /// Function :OnClickSave()
        /// Description:This function is used to save the displayed asset information .
        /// </summary>
        /// <returns></returns>
        public Result OnClickSave()
        {
            Result rtResult = Result.Success;

            // If page validation fails, nothing is installed and the handler returns success.
            if (ValidatePageControls())
            {
                rtResult += InstallAsset();

                if (rtResult.IsSuccess)
                {
                    // Marks the form as having no unsaved changes once the install succeeds.
                    IsClean = true;
                }

                if (rtResult.HasFailed)
                {
                    string strPosition =Welririx.Core.Business.NullDefault.StringDefault;
                    // Maps the install's failure code to a message ID shown next to the position
                    // control. For example, code 4610004 shows "MaxPositionExceeded". Any other
                    // code leaves strPosition at the string default, and the install failure is
                    // returned as it was.
                    switch (rtResult.Code)
                   {
                        case 4610003: 
                            strPosition = "NoPositionFound";
                            break;

                        case 4610004:
                            strPosition = "MaxPositionExceeded";
                            break;

                        case 4610005:
                            strPosition = "AlreadyInstalledAtPosition";
                            break;

                        case 4610006:
                            strPosition = "PositionNotValid";
                            break;
                    }

                    if (strPosition != Welririx.Core.Business.NullDefault.StringDefault)
                    {
                        // Assignment, not +=: the install failure is replaced by the result of
                        // showing the message. When the message is shown, the handler returns that
                        // result instead of the failure code.
                        rtResult = DisplayMessage(strPosition, m_Position);
                    }
                }
            }

            return rtResult;
        }

        /// <summary>
        /// Function :OnClickSetZeroReading()
        /// Description:This function will set the total usage as 0.
        /// </summary>
        /// <returns></returns>
        public Result OnClickSetZeroReading()
        {
            // Checks the zero-reading box and sets the reading to 0 together, so
            // ValidateZeroReading accepts the 0 reading because the box is checked.
            Result rtResult = Result.Success;

            //set ZeroReading Checkbox checked.
            rtResult += base.SetControlAttribute(m_ZeroReading, "checked", true);

            //set the TotalUsage field to 0.
            rtResult += base.SetControlValueContaining(m_Reading, "0");

            return rtResult;
        }

        /// <summary>
        /// Function :OnTextChangeInstallableAssetId()
        /// Description:This function is getting call on TextChange Event of InstallableAssetId.
        /// </summary>
        /// <returns></returns>
        public Result OnTextChangeInstallableAssetId()
        {
            Result rtResult = Result.Success;

            // While the asset picker is open, typed changes are ignored; the popup's close
            // callback handles the selection instead.
            if ((bool)GetStateValue("InPopup"))
                return rtResult;

            string installableAssetId = Welririx.Core.Business.NullDefault.StringDefault;
            string oldAssetId = Welririx.Core.Business.NullDefault.StringDefault;

            IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

            if (objAsset != null)
            {
                // The ID is taken from the asset component, upper-cased and trimmed, so " ab12 "
                // and "AB12" count as the same ID. A null ID on the component would throw here.
                installableAssetId = objAsset.ID.ToUpper().Trim();

                object oValue = GetStateValue(m_SVSelectedAssetId);
                if (oValue != null)
                    oldAssetId = Converter.CastToString(oValue);

                // Only a changed ID triggers work. Repeated events with the same normalized ID
                // return success without a lookup.
                if (!installableAssetId.Equals(oldAssetId))
                {
                    // The new ID is saved before validation, so an ID that fails validation is not
                    // checked again on the next identical event.
                    SaveStateValue(m_SVSelectedAssetId, installableAssetId);

                    // An empty (default) ID just records the cleared selection and runs no
                    // validation.
                    if (!installableAssetId.Equals(Welririx.Core.Business.NullDefault.StringDefault))
                    {
                        bool bValidInstallableAsset = false;

                        rtResult += ValidateInstallableAsset(out bValidInstallableAsset);

                        if (rtResult.IsSuccess)
                        {
                            if (bValidInstallableAsset)
                            {
                                // Uses the AssetKey the asset component holds after
                                // ValidateInstallableAsset loaded it by ID and type, and copies
                                // that pump's reading into the form.
                                rtResult += SetInstallableAssetInformation(objAsset.AssetKey);
                            }
                        }
                    }
                }
            }
            else
            {
                // Raised when SetDefaultValues did not place an asset component in CompList.
                rtResult += new Result
                    (this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from Complist in OnTextChangeInstallableAssetId(). "); 
            }
            return rtResult;
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Function :DisplayMessage():This function is for displaying the messagebox OR validationmessage to user.
        /// </summary>
        /// <param name="p_strMsgID">Message identifier</param>
        /// <param name="p_strControlID">Control Id</param>
        /// <returns></returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            // Loads the localized text for a message ID and shows it in one of two ways. If the
            // control ID equals the string default, it opens an OK-only message box; otherwise it
            // attaches the text to that control as a validation message. For example,
            // ("InstallSuccessful", default) opens a box, and ("ExpiredAsset", "ebAssetId") marks
            // the asset field.
            Result rtResult = Result.Success;

            string msgString = NullDefault.StringDefault;

            rtResult += Strings.LoadLocalString(ref msgString, this, p_strMsgID);


            if (rtResult.IsSuccess)
            {
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    rtResult += OpenMessageBox(msgString, CmdShowMessageBox.MessageBoxType.OkOnly);
                }
                else
                {
                    rtResult += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, msgString));
                }

                // An extra error is added on top of whichever display call failed, so the caller
                // sees both results.
                if (!rtResult.IsSuccess)
                {
                    rtResult += (new Result(this, (long)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Display Message failed in DisplayMessage()."));
                }
            }
            else
            {
                // When the text cannot be loaded, no message is shown at all and only this error
                // is returned.
                rtResult += (new Result(this, (long)ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error, "Unable to read resource file in DisplayMessage()."));
            }
            return rtResult;
        }


        /// <summary>
        /// Function :GetFormControlValue(bool):Get bool type value control by controlname.
        /// </summary>
        /// <param name="p_strControlName">Name of the control</param>
        /// <param name="p_bControlValue">Value of the control</param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            Result rtResult = Result.Success;
            // Reads by the decorated control name. An empty value leaves the caller's variable
            // untouched, so callers pre-set a default. Unlike the other overloads, there is no
            // fallback lookup of the control itself.
            object objControlValue = GetControlValue(GetDecoratedName(p_strControlName));

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(objControlValue));
                }
            }
            else
            {
                rtResult += new Result(this, (long)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                   "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
            }
            return rtResult;
        }

        /// <summary>
        /// Function :GetFormControlValue(double):Get double type value control by controlname.
        /// </summary>
        /// <param name="p_strControlName">Name of the control</param>
        /// <param name="p_dControlValue">Value of the control</param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref double p_dControlValue)
        {
            Result rtResult = Result.Success;
            // Tries the posted control value first, then falls back to the EditBox's own text.
            // Empty posted text leaves the caller's default in place, for example DoubleDefault in
            // ValidateZeroReading.
            object objControlValue = GetControlValue(GetDecoratedName(p_strControlName));

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_dControlValue = Converter.CastToDouble(objControlValue);
                }
            }
            else
            {
                var editControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editControl != null)
                {
                    p_dControlValue = Converter.CastToDouble(editControl.Text);
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                    "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }
            return rtResult;
        }

        /// <summary>
        /// Function :GetFormControlValue(string):Get string type value control by controlname.
        /// </summary>
        /// <param name="p_strControlName">Name of the control</param>
        /// <param name="p_strControlValue">Value of the control</param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            Result rtResult = Result.Success;
            // The first lookup uses the plain name through GetControlValueContaining, a
            // "containing" lookup, while the fallback searches by the decorated name. The two
            // paths can therefore match different forms of the same ID.
            object objControlValue = GetControlValueContaining(p_strControlName);

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(objControlValue);
                }
            }
            else
            {
                var editControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editControl != null)
                {
                    p_strControlValue = editControl.Text;
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                    "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }
            return rtResult;
        }


        /// <summary>
        /// Function :GetFormControlValue(int):Get int type value control by controlname.
        /// </summary>
        /// <param name="p_strControlName">Name of the control</param>
        /// <param name="p_iControlValue">Value of the control</param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref int p_iControlValue)
        {
            Result rtResult = Result.Success;
            // Same two-stage lookup as the string overload. A missing control is reported as
            // FAILEDOperation rather than NOCONTROLFound.
            object objControlValue = GetControlValueContaining(p_strControlName);

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_iControlValue = Converter.CastToInt(objControlValue);
                }
            }

            else
            {
                var editControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editControl != null)
                {
                    p_iControlValue = Converter.CastToInt(editControl.Text);
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }
            return rtResult;
        }


        /// <summary>
        /// Function :GetFormControlValue(DateTime):Get DateTime type value control by controlname.
        /// </summary>
        /// <param name="p_strControlName">Name of the control</param>
        /// <param name="p_dtControlValue">Value of the control</param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            Result rtResult = Result.Success;

            object objControlValue = GetControlValueContaining(p_strControlName);

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot parse; the exception is not caught here.
                    p_dtControlValue = Convert.ToDateTime(objControlValue);
                }
            }
            else
            {
                var editControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editControl != null)
                {
                    // Empty edit-box text leaves the caller's date at its default, which
                    // ValidateInstallableAsset then compares with the expiry date.
                    if (!string.IsNullOrEmpty(editControl.Text)) p_dtControlValue = Convert.ToDateTime(editControl.Text);
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                    "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }
            return rtResult;
        }


        /// <summary>
        /// Function :InstallAsset():This function will get called from OnClickSave() function.
        /// </summary>
        /// <returns></returns>
        private Result InstallAsset()
        {
            // Runs the full validation, then loads a fresh pump by the asset's key, copies the
            // install fields from the form pump into it, and calls its InstallAsset.
            Result rtResult = Result.Success;

            bool bIsValidUserInput = false;

            // When any check fails, the validators have already shown their messages; this method
            // then returns success without installing.
            rtResult += ValidateUserInput(out bIsValidUserInput);

            if (rtResult.IsSuccess)
            {
                if (bIsValidUserInput)
                {
                    int iInstallableAssetKey = Welririx.Core.Business.NullDefault.IntDefault;

                    // If the asset component is missing, the key stays IntDefault and an error is
                    // added. A pump is still created, but the failing rtResult stops the work at
                    // the IsSuccess check after loading.
                    IAsset objInstallableAsset = CompList.GetByID(m_ASSET) as IAsset;
                    if (objInstallableAsset != null)
                    {
                        iInstallableAssetKey = objInstallableAsset.AssetKey;
                    }
                    else
                    {
                        rtResult += new Result
                            (this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in InstallAsset()."); 
                    }

                    // A fresh component is used so that loading by key does not overwrite the
                    // values the form pump holds.
                    IWaterPump objWaterPumpToInstall = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
                    if (objWaterPumpToInstall != null)
                    {

                        Result rtLoadResult = Result.Success;
                        // The load result is kept separately so that NoDataFound can be checked
                        // for this load alone, since the combined rtResult also carries the
                        // validation results.
                        rtLoadResult += LoadInstallableAssetbyAssetKey(objWaterPumpToInstall, iInstallableAssetKey);

                        rtResult += rtLoadResult;

                        if (rtResult.IsSuccess)
                        {
                            if (!rtLoadResult.IsNoDataFound)
                            {
                                IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
                                if (objWaterPump != null)
                                {

                                    // Copies the user's install data onto the loaded pump.
                                    // UsageDate is set to the installed date, so the starting
                                    // reading is dated at installation.
                                    objWaterPumpToInstall.InstalledDate = objWaterPump.InstalledDate;
                                    objWaterPumpToInstall.Address.AddressKey = objWaterPump.Address.AddressKey;
                                    objWaterPumpToInstall.ServiceStatus.Code = objWaterPump.ServiceStatus.Code;
                                    objWaterPumpToInstall.Position = objWaterPump.Position;
                                    objWaterPumpToInstall.TotalUsage = objWaterPump.TotalUsage;
                                    objWaterPumpToInstall.UsageDate = objWaterPump.InstalledDate;

                                    // Install failures come back with codes that OnClickSave maps
                                    // to position messages.
                                    rtResult += objWaterPumpToInstall.InstallAsset();

                                    if (rtResult.IsSuccess)
                                    {
                                        // After success, a message box is shown, then a partial
                                        // clear keeps the address and service status on the form
                                        // while resetting asset, position and reading, and focus
                                        // moves to the asset field.
                                        rtResult += DisplayMessage("InstallSuccessful", NullDefault.StringDefault);

                                        rtResult += ClearControlValues(false);


                                        rtResult += Page.AddCommand(new CmdSetFocus(m_AssetId));
                                    }
                                }

                                else
                                {
                                    rtResult += new Result
                                        (this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Water Pump Object from CompList() in InstallAsset().");  
                                }

                            }
                            else
                            {
                                rtResult += new Result
                                    (this, (long)ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No Record found to install Asset in InstallAsset()."); 
                            }
                        }
                    }

                    else
                    {
                        rtResult += new Result
                            (this, (long)ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "Unable to create WaterPump object in InstallAsset()."); 
                    }
                }
            }
            return rtResult;
        }


        /// <summary>
        /// Function :LoadInstallableAssetbyAssetKey():This function is for loading records at time of Installation assetKey.
        /// </summary>
        /// <param name="p_objWaterPumpToInstall">component object of IWaterPump </param>
        /// <param name="p_iAssetKey">variable of integer type assetkey</param>
        /// <returns></returns>
        private Result LoadInstallableAssetbyAssetKey(IWaterPump p_objWaterPumpToInstall, int p_iAssetKey)
        {
            Result rtResult = Result.Success;
            // The key must be set before LoadByKey; a NoDataFound load still counts as success,
            // and InstallAsset checks that case itself.
            p_objWaterPumpToInstall.AssetKey = p_iAssetKey;

            rtResult += p_objWaterPumpToInstall.LoadByKey();

            // Adds a FAILEDLoad error on top of the load's own failure, so both reach the caller.
            if (!rtResult.IsSuccess)
            {
                rtResult += new Result
                    (this, (long)ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load WaterPump object to Install Asset in LoadInstallableAssetbyAssetKey()."); 
            }

            return rtResult;
        }

        /// <summary>
        /// Function :ClearAddressControl():Clear all the Address Controls
        /// </summary>
        /// <returns></returns>
        private Result ClearAddressControl()
        {
            Result rtResult = Result.Success;
            // Matches control-value keys by substring. Keys are gathered in a first pass and
            // cleared in a second, so the control-value dictionary is not changed while it is
            // being enumerated.
            IDictionaryEnumerator objEnum = VContext.ControlValues.GetEnumerator();
            ArrayList arrObject = new ArrayList();

            while (objEnum.MoveNext())
            {
                // Any key containing one of the five fragments is collected. For example, a key
                // containing "Street" anywhere in it is cleared along with the search edit boxes.
                if ((Converter.CastToString(objEnum.Key).IndexOf("SearchEdit_") != -1) ||
                    (Converter.CastToString(objEnum.Key).IndexOf("Block") != -1) ||
                    (Converter.CastToString(objEnum.Key).IndexOf("Isect") != -1) ||
                    (Converter.CastToString(objEnum.Key).IndexOf("Range") != -1) ||
                    (Converter.CastToString(objEnum.Key).IndexOf("Street") != -1))
                {
                    arrObject.Add(Converter.CastToString(objEnum.Key));
                }
            }

            foreach (Object obKey in arrObject)
            {
                // The order of the branches decides which one runs when a key contains more than
                // one fragment; every branch sets the control to the string default.
                if (Converter.CastToString(obKey).IndexOf("SearchEdit_") != -1)
                {
                    rtResult += base.SetControlValueContaining(Converter.CastToString(obKey), NullDefault.StringDefault);
                }
                else if (Converter.CastToString(obKey).IndexOf("Block") != -1)
                {
                    rtResult += base.SetControlValueContaining(Converter.CastToString(obKey), NullDefault.StringDefault);
                }
                else if (Converter.CastToString(obKey).IndexOf("Isect") != -1)
                {
                    rtResult += rtResult + base.SetControlValueContaining(Converter.CastToString(obKey), NullDefault.StringDefault);
                }
                else if (Converter.CastToString(obKey).IndexOf("Range") != -1)
                {
                    rtResult += rtResult + base.SetControlValueContaining(Converter.CastToString(obKey), NullDefault.StringDefault);
                }
                else if (Converter.CastToString(obKey).IndexOf("Street") != -1)
                {
                    rtResult += rtResult + base.SetControlValueContaining(Converter.CastToString(obKey), NullDefault.StringDefault);
                }
            }

            return rtResult;
        }

        /// <summary>
        /// Function :ClearControlValues():This Function will get callled on OnCickClear and after success full installation of component.
        /// </summary>
        /// <param name="p_bClear">If value is true then clear all the control values</param>
        /// <returns></returns>
        private Result ClearControlValues(bool p_bClear)
        {
            Result rtResult = Result.Success;

            // Always resets the asset ID, position, reading and zero-reading box. With p_bClear
            // true it also clears the address key, service status and address search controls;
            // with false, as after an install, those stay for the next entry.
            rtResult += base.SetControlValueContaining(m_AssetId, NullDefault.StringDefault);
            rtResult += base.SetControlValueContaining(m_Position, NullDefault.IntDefault);
            rtResult += base.SetControlValueContaining(m_Reading, 0);
            rtResult += base.SetControlAttribute(m_ZeroReading, "checked", false);

            if (p_bClear)
            {
                rtResult += base.SetControlValueContaining(m_AddressKey, NullDefault.StringDefault);
                rtResult += base.SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
                rtResult += ClearAddressControl();
            }

            // Clears the remembered asset ID, so the next typed ID counts as a change and is
            // looked up.
            SaveStateValue(m_SVSelectedAssetId, NullDefault.StringDefault);

            if (rtResult.IsSuccess)
            {
                // The components are cleared only if every control reset succeeded, and the pump
                // is cleared before the asset.
                IWaterPump objWaterPumpToInstall = CompList.GetByID(m_WATERPUMP) as IWaterPump;

                if (objWaterPumpToInstall != null)
                    rtResult += objWaterPumpToInstall.Clear();
            }

            if (rtResult.IsSuccess)
            {
                IAsset objInstallableAsset = CompList.GetByID(m_ASSET) as IAsset;

                if (objInstallableAsset != null)
                    rtResult += objInstallableAsset.Clear();
            }

            if (rtResult.IsSuccess)
            {
                // Runs after the pump's Clear, so the installed date is set back to now rather
                // than left empty.
                rtResult += SetInitialValues();
            }
            return rtResult;
        }


        /// <summary>
        /// Function :GetConrolsAndSetBindProperty():This is for setting the bind properties of all the controls.
        /// </summary>
        /// <returns></returns>
        private Result GetConrolsAndSetBindProperty()
        {
            // Maps each control ID to a property path and the moniker of the component it binds
            // to. The address key is bound both to the address control and to the ebAddressKey
            // edit box.
            Result rtResult = Result.Success;

            string bindProperty = Welririx.Core.Business.NullDefault.StringDefault;

            bindProperty = "Asset.ID";
            rtResult += SetBindPropertyForEditBox(m_AssetId, bindProperty, m_ASSETMoniker);

            bindProperty = "WaterPump.InstalledDate";
            rtResult += SetBindPropertyForEditBox(m_InstalledDate, bindProperty, m_WATERPUMPMoniker);

            bindProperty = "WaterPump.Address.AddressKey";
            rtResult += SetBindPropertyForAddressControl(m_Address, bindProperty, m_WATERPUMPMoniker);

            bindProperty = "WaterPump.Address.AddressKey";
            rtResult += SetBindPropertyForEditBox(m_AddressKey, bindProperty, m_WATERPUMPMoniker);

            bindProperty = "WaterPump.Position";
            rtResult += SetBindPropertyForEditBox(m_Position, bindProperty, m_WATERPUMPMoniker);

            bindProperty = "WaterPump.ServiceStatus.Code";
            rtResult += SetBindPropertyForEditBox(m_ServiceStatus, bindProperty, m_WATERPUMPMoniker);

            bindProperty = "WaterPump.TotalUsage";
            rtResult += SetBindPropertyForEditBox(m_Reading, bindProperty, m_WATERPUMPMoniker);


            return rtResult;
        }


        /// <summary>
        /// Function :SetBindPropertyForEditBox():This function is for setting Bind property to componentControl.
        /// </summary>
        /// <param name="p_strControlId">Name of the Control</param>
        /// <param name="p_strBindProperty">Bind Property</param>
        /// <param name="p_strMoniker">Moniker</param>
        /// <returns></returns>
        private Result SetBindPropertyForEditBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result rtResult = Result.Success;


            // Looks the control up by its plain ID. A control that is not an EditBox counts as not
            // found.
            var editControl = FindControl(p_strControlId) as EditBox;

            if (editControl != null)
            {
                editControl.Bind = p_strBindProperty;
                editControl.Moniker = p_strMoniker;
            }
            else
            {
                rtResult += new Result(this, (long)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForEditBox()."); 
            }

            return rtResult;
        }

        /// <summary>
        ///  Function set default values are required for initial load of applet.
        /// Sets Installed Date for WaterPump object.
        /// </summary>
        /// <returns></returns>
        private Result SetInitialValues()
        {
            Result rtResult = Result.Success;

            IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;

            if (objWaterPump != null)
            {
                // Uses the server's local time, so a fresh form or a cleared one defaults to
                // "now".
                objWaterPump.InstalledDate = DateTime.Now;
            }

            else
            {
                rtResult += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterPump object from CompList() in SetInitialValues()."); 
            }

            return rtResult;
        }

        /// <summary>
        /// Function :SetInstallableAssetInformation()
        /// </summary>
        /// <param name="p_iAssetKey">Asset key on which to set the Installable Asset Information</param>
        /// <returns></returns>
        private Result SetInstallableAssetInformation(int p_iAssetKey)
        {
            Result rtResult = Result.Success;

            // A fresh pump component is loaded by key so the form pump's other fields stay as the
            // user set them; only TotalUsage is copied across.
            IWaterPump objWaterPumpToInstall = NewComponent(m_WATERPUMPMoniker, CurrentUser) as IWaterPump;
            if (objWaterPumpToInstall != null)
            {
                objWaterPumpToInstall.AssetKey = p_iAssetKey;
                // Load is used here, while InstallAsset loads through LoadByKey; both start from
                // the AssetKey set just before.
                rtResult += objWaterPumpToInstall.Load();

                if (rtResult.IsSuccess)
                {
                    if (!rtResult.IsNoDataFound)
                    {
                        IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
                        if (objWaterPump != null)
                        {
                            // Copies the pump's existing reading into both the form pump and the
                            // reading control, so the form shows it and save uses it.
                            objWaterPump.TotalUsage = objWaterPumpToInstall.TotalUsage;
                            rtResult += SetControlValueContaining(m_Reading, objWaterPumpToInstall.TotalUsage);
                        }
                        else
                        {
                            rtResult += new Result
                                (this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Water Pump object from Complist() in SetInstallableAssetInformation()."); 
                        }
                    }
                    else
                    {
                        // A key with no matching pump is reported as an error, and the reading is
                        // left as it was.
                        rtResult += new Result(this, (long)ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No data found against Asset Key "
                            + objWaterPumpToInstall.AssetKey + " in SetInstallableAssetInformation().");
                    }
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Failed while loading Water Pump object in SetInstallableAssetInformation()."); 
                }
            }
            else
            {
                rtResult += new Result
                    (this, (long)ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "WaterPump New Object is not Created in SetInstallableAssetInformation()."); 
            }

            return rtResult;
        }

        /// <summary>
        /// function :SetBindPropertyForAddressControl():This function is for setting Bind property to AddressControl.
        /// </summary>
        /// <param name="p_strControlId">Name of the Control</param>
        /// <param name="p_strBindProperty">Bind Property</param>
        /// <param name="p_strMoniker">Moniker</param>
        /// <returns></returns>
        private Result SetBindPropertyForAddressControl(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result rtResult = Result.Success;

            // Same lookup-and-bind as for edit boxes, but the control must be an AddressControl.
            var addressControl = FindControl(p_strControlId) as AddressControl;

            if (addressControl != null)
            {
                addressControl.Bind = p_strBindProperty;
                addressControl.Moniker = p_strMoniker;
            }
            else
            {
                rtResult += new Result(this, (long)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForAddressControl()."); 
            }

            return rtResult;
        }

        /// <summary>
        /// Function :ValidateInstallableAsset()
        ///This function is for validating all the InstallableAsset conditions.
        /// </summary>
        /// <param name="p_bValidInstallableAsset">output parameter which will determine the validity of installableAsset.</param>
        /// <returns></returns>
        private Result ValidateInstallableAsset(out bool p_bValidInstallableAsset)
        {
            Result rtResult = Result.Success;
            // bValid starts true and turns false only when one of the checks below shows a
            // message. If the load fails or the component is missing, it stays true but the Result
            // fails, so callers must check IsSuccess before trusting the flag.
            bool bValid = true;

            IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

            // Check if the Installable asset is valid.
            if (objAsset != null)
            {
                string strAssetId = objAsset.ID;
                // The asset type is set before the load, so the lookup is by both ID and type; an
                // ID belonging to an asset of another type is treated as not found.
                objAsset.AssetType.AssetType = m_AssetType;

                rtResult += objAsset.LoadAssetByIDandType();

                if (rtResult.IsSuccess)
                {
                    if (!rtResult.IsNoDataFound)
                    {
                        // Check if the asset has expired by the installed date
                        DateTime dtTempInstalledDate =Welririx.Core.Business.NullDefault.DateTimeDefault;
                        // The installed date is read from the form control, not from the pump
                        // component.
                        rtResult += GetFormControlValue(m_InstalledDate, ref dtTempInstalledDate);
                        if (rtResult.IsSuccess)
                        {
                            // A default expiry date means no expiry and skips the check. For
                            // example, an asset expiring on the 1st and installed on the 10th is
                            // rejected as expired.
                            if (objAsset.ExpireDate != NullDefault.DateTimeDefault &&
                                dtTempInstalledDate > objAsset.ExpireDate)
                            {
                                rtResult += DisplayMessage("ExpiredAsset", m_AssetId);
                                bValid = false;
                            }

                            // Check if asset is already installed
                            if (objAsset.Address.AddressKey > 1)
                            {
                                rtResult += DisplayMessage("InstalledAsset", m_AssetId);
                                bValid = false;
                            }
                        }
                    }
                    else
                    {
                        rtResult += DisplayMessage("InvalidAssetID", m_AssetId);
                        if (rtResult.IsSuccess)
                        {
                            // bValid is set false only if the message was shown. If the message
                            // fails, bValid stays true and the failure is carried in the Result.
                            bValid = false;
                        }
                    }
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load Asset object to Install Asset in ValidateInstallableAsset()."); 
                }
            }
            else
            {
                rtResult += new Result
                    (this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in ValidateInstallableAsset()."); 
            }

            p_bValidInstallableAsset = bValid;

            return rtResult;
        }

        /// <summary>
        /// Function :ValidateUserInput()
        /// This function is for validating all the user inputs
        /// </summary>
        /// <param name="p_bValid">out bool variable defining if the user input is valid or not.</param>
        /// <returns></returns>
        private Result ValidateUserInput(out bool p_bValid)
        {
            Result rtResult = Result.Success;

            // Ouput parameter will determine if the user input is valid or not.
            bool bValid = true;
            bool bValidData = true;

            // Asset validation always runs. The address and reading checks run only while rtResult
            // succeeds, and each flag is ANDed in, so, for example, an expired asset with a valid
            // address still gives false.
            rtResult += ValidateInstallableAsset(out bValidData);
            bValid &= bValidData;

            if (rtResult.IsSuccess)
            {
                rtResult += ValidateAddress(out bValidData);
                bValid &= bValidData;
            }

            if (rtResult.IsSuccess)
            {
                rtResult += ValidateZeroReading(out bValidData);
                bValid &= bValidData;
            }

            p_bValid = bValid;
            return rtResult;
        }

        /// <summary>
        /// Function :ValidateZeroReading()
        ///This function is for validating getting zero reading.
        /// </summary>
        /// <param name="p_bValidZeroReading">out bool variable defining if it is valid or not</param>
        /// <returns></returns>
        private Result ValidateZeroReading(out bool p_bValidZeroReading)
        {
            Result rtResult = Result.Success;

            bool bValid = true;
            bool bZeroReading =Welririx.Core.Business.NullDefault.BoolDefault;

            // The checkbox is read first; if it cannot be read, the reading is not checked and the
            // flag stays true.
            rtResult += GetFormControlValue(m_ZeroReading, ref bZeroReading);

            if (rtResult.IsSuccess)
            {
                double dTotalUsage = Welririx.Core.Business.NullDefault.DoubleDefault;

                rtResult += GetFormControlValue(m_Reading, ref dTotalUsage);

                if (rtResult.IsSuccess)
                {
                    // A reading of 0 is accepted only when the zero-reading box is checked. For
                    // example: unchecked with 0 is rejected, unchecked with 5 is accepted, checked
                    // with 0 is accepted. An empty reading field leaves DoubleDefault, which is
                    // compared with 0 the same way.
                    if (!bZeroReading && dTotalUsage == 0)
                    {
                        rtResult += DisplayMessage("InvalidZeroReading", m_Reading);

                        if (rtResult.IsSuccess)
                        {
                            bValid = false;
                        }
                    }
                }
            }

            p_bValidZeroReading = bValid;

            return rtResult;
        }


        /// <summary>
        ///  Function :DisplaySelectedAddress():This function is calling ValidataChildApplet method to display the Selected Address.
        /// </summary>
        /// <param name="p_bValidSelectedAddress">out parameter to determine if the ValidateChildApplet method is success or not.</param>
        /// <returns></returns>
        private Result DisplaySelectedAddress(out bool p_bValidSelectedAddress)
        {
            Result rtResult = Result.Success;
            bool bValid = true;

            IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;

            if (objWaterPump != null)
            {
                // Validates the child applets first; only then is the pump's address key checked
                // and written to the address-key edit box.
                rtResult += ValidateChildApplets();

                if (rtResult.IsSuccess)
                {
                    // A key above 1 is copied into ebAddressKey for display; a key of 1 or less
                    // makes the address invalid without showing a message.
                    if (objWaterPump.Address.AddressKey > 1)
                    {
                        rtResult += SetControlValue(m_AddressKey, objWaterPump.Address.AddressKey);
                    }
                    else
                    {
                        bValid = false;
                    }
                }
                else
                {
                    rtResult += new Result(this, (long)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Failed while retrieving the Reference of WaterPump calling "
                              + "ValidateChildApplets() method in DisplaySelectedAddress(). "); 
                }
            }
            else
            {
                rtResult += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterPump Object from Complist in DisplaySelectedAddress(). "); 
            }

            p_bValidSelectedAddress = bValid;

            return rtResult;
        }

        /// <summary>
        /// Function :ValidateAddress():This function validates if the address is correct and sets the information in ValidControl.
        /// </summary>
        /// <param name="p_bValidSelectedAddress">out parameter to determine if the ValidateChildApplet method is success or not.</param>
        /// <returns></returns>
        private Result ValidateAddress(out bool p_bValidSelectedAddress)
        {
            Result rtResult = Result.Success;

            // Starts as false, so every early exit reports an invalid address. Only
            // DisplaySelectedAddress can set it to true.
            p_bValidSelectedAddress = false;

            // 1 is the "no address" key; the check further down compares against it.
            int nAddressKey = 1;
            int nAddressLen = 0;

            // Get the correct address.
            rtResult = ValidateChildControl("Welririx.Property.AddressFullApplet");
            if (rtResult.IsSuccess)
            {
                rtResult = GetAddressKey(out nAddressKey);
                if (rtResult.IsSuccess)
                {
                    rtResult = GetAddressLength(out nAddressLen);
                }
            }

            if (rtResult.IsSuccess)
            {
                // No address is entered
                if (nAddressLen == 0)
                {
                    rtResult += DisplayMessage("SelectAddress", m_AddressKey);
                }

                // Address entered may not be truncated address and without unit search.
                // Address has been found
                if (rtResult.IsSuccess && nAddressLen > 0)
                {
                    // Text was typed but no address key came back (still 1), so the address is
                    // reported as invalid.
                    if (nAddressKey == 1)
                    {
                        rtResult += DisplayMessage("InvalidAddress", m_AddressKey);
                    }
                    else
                    {
                        IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
                        if (objWaterPump != null)
                        {
                            // The resolved key is written to the form pump before
                            // DisplaySelectedAddress reads it back and shows it.
                            objWaterPump.Address.AddressKey = nAddressKey;
                            rtResult += DisplaySelectedAddress(out p_bValidSelectedAddress);
                        }
                    }
                }
            }
            return rtResult;
        }


        /// <summary>
        /// Gets the address length from the child applet.
        /// </summary>
        /// <param name="nAddressLen">The address len.</param>
        /// <returns></returns>
        private Result GetAddressLength(out int nAddressLen)
        {
            Result rtResult = Result.Success;
            nAddressLen = 0;
            // Asks the address child applet for "TotalLengthAddress". A missing child or property
            // leaves 0, which ValidateAddress treats as no address typed. The method always
            // returns success.
            object tAddressLenObject = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "TotalLengthAddress");
            if (tAddressLenObject != null)
            {
                nAddressLen = Converter.CastToInt(tAddressLenObject);
            }
            return rtResult;
        }


        /// <summary>
        /// Function :OnAddressPopupClosed():called after popup close of Address Viewer.
        /// </summary>
        /// <param name="addrKeys">Address keys</param>
        /// <returns></returns>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result rtResult = Result.Success;

            bool bIsPositionRequired = false;

            // A direct cast: a missing pump component would throw here rather than return an error
            // Result.
            IWaterPump objWaterPump = (IWaterPump)CompList.GetByID(m_WATERPUMP);
            // The pump's asset type must be set before IsPositionRequired, which decides based on
            // the pump and the loaded address.
            objWaterPump.AssetType.AssetType = m_AssetType;

            int nAddressKey = NullDefault.IntDefault;
            // The key comes from the embedded address applet through GetAddressKey, which yields 1
            // when no key is available.
            rtResult += GetAddressKey(out nAddressKey);

            IAddress Address = (IAddress)NewComponent(m_ADDRESSMoniker, CurrentUser);
            Address.AddressKey = nAddressKey;

            rtResult += Address.LoadByKey();

            if (rtResult.IsSuccess)
            {
                // Whether the position is required depends on the address. The answer is pushed to
                // the position control's "Required" attribute; the AddCommand result is not added
                // to rtResult.
                rtResult += objWaterPump.IsPositionRequired(Address, ref bIsPositionRequired);
                if (rtResult.IsSuccess)
                    Page.AddCommand(new CmdSetControlAttribute(m_Position, "Required", bIsPositionRequired));
            }

            return rtResult;
        }


        /// <summary>
        /// Gets the address key from the child applet
        /// </summary>
        /// <param name="nAddressKey">The address key</param>
        /// <returns></returns>
        private Result GetAddressKey(out int nAddressKey)
        {
            Result rtResult = Result.Success;
            // Defaults to 1, the "no address" key, so a missing child applet or property reads as
            // an unmatched address in ValidateAddress.
            nAddressKey = 1;
            object tAddressKeyObject = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "PrimaryKey");
            if (tAddressKeyObject != null)
            {
                nAddressKey = Converter.CastToInt(tAddressKeyObject);
            }
            return rtResult;
        }

        /// <summary>
        /// Gets the child delegate property
        /// </summary>
        /// <param name="strChildDelegateMoniker">The child delegate moniker</param>
        /// <param name="strPropertyName">Name of the child delegate property</param>
        /// <returns></returns>
        protected object GetChildDelegateProperty(string strChildDelegateMoniker, string strPropertyName)
        {
            // Returns null when the child is missing, when the property has no value, or when an
            // exception occurs. Exceptions are shown in an error box instead of reaching the
            // caller.
            object objReturnValue = null;
            try
            {
                VisualDelegate objChildDelegate = FindChild(strChildDelegateMoniker);
                if (objChildDelegate != null)
                {

                    object objPropertyValue = GetDelegateProperty(objChildDelegate, strPropertyName);
                    if (objPropertyValue != null)
                    {
                        objReturnValue = objPropertyValue;
                    }
                }
            }
            catch (Exception ex)
            {
                OpenErrorBox(ex);
            }

            return objReturnValue;
        }

        /// <summary>
        /// Validates the child control
        /// </summary>
        /// <param name="sChildMonitor">The child monitor</param>
        /// <returns></returns>
        private Result ValidateChildControl(string sChildMonitor)
        {
            Result rtResult = Result.Success;

            // Asks the named child applet to run "GetExistingAddress". If no such child exists,
            // this returns success and the key and length default later.
            VisualDelegate objChildDelegate = FindChild(sChildMonitor);
            if (objChildDelegate != null)
            {
                rtResult = CallChildApplet(objChildDelegate, "GetExistingAddress");
            }

            return rtResult;
        }

        #endregion

        #region Constants
        /// <summary>
        /// Local result codes attached to the Results this applet creates. They are separate from
        /// the 4610003–4610006 codes that OnClickSave checks after an install.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NULLCompList = 0;
            public const long NOMEMORYAllocation = 1;
            public const long FAILEDOperation = 2;
            public const long NOCONTROLFound = 3;
            public const long UNABLEToReadResource = 4;
            public const long NODATAFound = 5;
            public const long FAILEDLoad = 6;
        }


        #endregion



    }
}
