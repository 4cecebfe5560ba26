/*
 * Drives a web page that removes an installed water valve asset. It keeps an Asset and a
 * WaterValve component in CompList and binds edit boxes to the valve's fields. The user picks an
 * asset either by typing its ID or through a child search popup. Either way the valve is loaded by
 * asset key, its address, position and installed date fill the form, and the asset's expiry
 * details are mirrored into the expire controls. On save, the asset ID, removal date, zero reading
 * and, if expiry is checked, the expire date are validated before the expiry values are copied
 * onto the valve and its RemoveAsset is called with the removal date. Two state values, the popup
 * flag and the selected asset ID, carry the selection between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.Messages;
using static Welririx.Core.ServerApplication;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Resources;
using Welririx.AssetManagement;
namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Applet used to handle the requirements of Remove Waterservice WaterValve page.
    /// </summary>
    public class RemoveWaterValveApplet : VisualApplet
    {
        #region Result code block
        /// <summary>
        /// Result codes for RemoveWaterValveApplet. 
        /// </summary>
        public struct ResultCodesApplet
        {
            /// <summary>
            /// Component List is Null
            /// </summary>
            public const long NULLCompList = 0L;
            /// <summary>
            /// Memory Allocation failed
            /// </summary>
            public const long NOMEMORYAllocation = 1L;
            /// <summary>
            /// Failed Operation
            /// </summary>
            public const long FAILEDOperation = 2L;
            /// <summary>
            /// No Control Found
            /// </summary>
            public const long NOCONTROLFound = 3L;
            /// <summary>
            /// Unable To Read Resource
            /// </summary>
            public const long UNABLEToReadResource = 4L;
            /// <summary>
            /// No data found against an asset key.
            /// </summary>
            public const long NODATAFound = 5L;
            /// <summary>
            /// Load failed
            /// </summary>
            public const long FAILEDLoad = 6L;

        }
        #endregion

        #region Constants

        /// <summary>
        /// WATERVALVE Key for Complist-Variable.
        /// </summary>
        private const string m_WATERVALVE = "WaterValve";
        /// <summary>
        /// ASSET Key for Complist-Variable.
        /// </summary>
        private const string m_ASSET = "Asset";
        /// <summary>
        /// Moniker Used for WaterValve Component.
        /// </summary>
        private const string m_WATERVALVEMoniker = "Welririx.AssetManagement.Water.WaterValve";
        /// <summary>
        /// Moniker Used for Asset Component.
        /// </summary>
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        /// <summary>
        /// Moniker Used for AssetId Popup.
        /// </summary>
        private const string m_ASSETIDPOPUPMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";
        /// <summary>
        /// Page Path of the applet
        /// </summary>
        private const string m_PagePath = "/WaterValve/RemoveWaterValve.aspx";
        /// <summary>
        /// StateValue used to store selected Asset Id.
        /// </summary>
        private const string m_SVSelectedAssetId = "ChangeAssetId";
        /// <summary>
        /// AssetType Passed to Asset Unit Popup.
        /// </summary>
        private const int m_AssetType = 46;

        #endregion

        #region ControlIDs

        /// <summary>
        /// Asset Id of WaterValve.
        /// </summary>
        private const string m_AssetID = "ebAssetID";
        /// <summary>
        /// Removal Date of WaterValve Control.
        /// </summary>
        private const string m_RemovalDate = "ebRemovalDate";
        /// <summary>
        /// Installed Date of WaterValve Control.
        /// </summary>
        private const string m_InstalledDate = "ebInstalledDate";
        /// <summary>
        /// Position control.
        /// </summary>
        private const string m_Position = "ebPosition";
        /// <summary>
        /// Address control.
        /// </summary>
        private const string m_Address = "ebAddress";
        /// <summary>
        /// Reading Control.
        /// </summary>
        private const string m_Reading = "ebReading";
        /// <summary>
        /// ServiceStatus of Water Valve control.
        /// </summary>
        private const string m_ServiceStatus = "ebServiceStatus";        
        /// <summary>
        /// Zero Reading Checkbox.
        /// </summary>
        private const string m_chkZeroReading = "chkZeroReading";
        /// <summary>
        /// The check box which will determine If we have to expire the asset.
        /// </summary>
        private const string m_EXPIREASSETCheckBox = "chkExpireAsset";
        /// <summary>
        /// The Expired By Name Edit Box.
        /// </summary>
        private const string m_EXPIREDBYEditBox = "ebExpiredBy";
        /// <summary>
        /// The Expired Date Edit Box.
        /// </summary>
        private const string m_EXPIREDDATEEditBox = "ebExpiredDate";

        #endregion

        #region Ctor and Properties
        /// <summary>
        /// Url of the Remove Water Valve page.
        /// </summary>
        protected override string PageUrl
        {
            // Joins the base PagePath with the relative page path. InitView uses it to set the
            // view page, and InitView(int) uses it to open the window.
            get { return this.PagePath + m_PagePath; }
        }

        /// <summary>
        /// Remove StateValues when cleaning up.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Drops the remembered asset ID and the popup flag so that a later run of the applet
            // starts without a stale selection. The base cleanup runs last.
            ClearStateValue(m_SVSelectedAssetId);
            ClearStateValue("InPopup");
            base.CleanUpStateSettings();
        }

        #endregion

        #region Standard Applet Events
        /// <summary>
        /// Standard operation to create the Asset and WaterValve components when the applet starts.
        /// </summary>
        /// <returns>Result</returns>
        protected override Result SetDefaultValues()
        {
            // Each step below is folded into this result with +=, and later steps look at
            // IsSuccess of the combined value rather than of one call.
            Result result = Result.Success;

            // The base defaults run first, and the components are created only if they succeed.
            result += base.SetDefaultValues();

            if (result.IsSuccess)
            {
                PageValidationMode = PageValidationMode.SkipValidationIfPageInvalid;
                // The popup flag starts as false. OnTextChangeAssetID casts this state value
                // straight to bool, so it has to be stored before any text-change event arrives.
                SaveStateValue("InPopup", false);

                // Registers the Asset component under the "Asset" key. If NewComponent does not
                // return an IAsset, nothing is added, and later lookups by that key give null,
                // which methods such as LoadAsset and OnTextChangeAssetID report as NULLCompList.
                IAsset assetObj = NewComponent(m_ASSETMoniker) as IAsset;
                if (assetObj != null)
                {
                    CompList.Add(assetObj, m_ASSET);
                }

                // Registers the WaterValve component under the "WaterValve" key. If it is absent,
                // SetRemovableAssetInformation reports NOMEMORYAllocation and RemoveAsset reports
                // NULLCompList.
                IWaterValve waterValveObj = NewComponent(m_WATERVALVEMoniker) as IWaterValve;
                if (waterValveObj != null)
                {
                    CompList.Add(waterValveObj, m_WATERVALVE);
                } 
            }
            return result;
        }

        /// <summary>
        /// Runs the base load, sets the tab title and binds the edit boxes. SetInitialValues, which
        /// fills the removal date and the address, runs only if every earlier step succeeded, so a
        /// single missing bound control leaves those defaults unset.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            result += base.InitialLoad();
            if (result.IsSuccess)
            {
                result += base.SetViewTabTitle("Remove Valve");
                // Binds the service status, position, installed date and reading boxes to valve
                // properties under the valve moniker, so they display and carry the loaded valve's
                // data.
                result += GetConrolsAndSetBindProperty();
                if (result.IsSuccess)
                {
                    result += SetInitialValues();                
                }

            }

            return result;
        }

        /// <summary>
        /// The plain entry point. It only points the view at PageUrl and loads no asset, unlike the
        /// overload that takes a key.
        /// </summary>
        public override Result InitView()
        {
            Result result = Result.Success;

            result += base.SetViewPage(PageUrl);

            return result;
        }

        /// <summary>
        /// Function is used to set the control values, select the asset key
        /// give in the parameter.
        /// </summary>
        /// <param name="assetKey">
        /// Contains asset key
        /// </param>
        /// <returns>Result</returns>
        public Result InitView(int assetKey)
        {
            // Loads the asset and then the valve by the same key, and opens the page window only
            // when both loads succeed and find data. For example, a key with no asset row sets
            // IsNoDataFound, so the valve is never loaded, no window opens, and the result is
            // returned as it is.
            Result result = Result.Success;
            
            IAsset a = CompList.GetByID(m_ASSET) as IAsset;
            a.AssetKey = assetKey;
            result += a.LoadByKey();

            if(result.IsSuccess && !result.IsNoDataFound)
            {
                // The ID is stored upper-cased and trimmed, the same way OnTextChangeAssetID
                // normalises the asset ID. The first text-change check therefore sees the same ID
                // and does not clear the fields just filled.
                string selAssetId = a.ID.ToUpper().Trim();
                SaveStateValue(m_SVSelectedAssetId, selAssetId);
                IWaterValve wv = CompList.GetByID(m_WATERVALVE) as IWaterValve;
                wv.AssetKey = assetKey;
                result += wv.LoadByKey();

                if (result.IsSuccess && !result.IsNoDataFound)
                {
                    // Reached only when both the asset and the valve were found; otherwise the
                    // combined result is returned without opening a window.
                    result += base.OpenWindow(PageUrl,1000, 636);
                }
            }
            return result;
        }

        #endregion

        #region Business Event

        /// <summary>
        /// Passing true also clears the service status. ClearControlValues then resets both
        /// components and restores the default removal date.
        /// </summary>
        public Result OnClickClear()
        {
            Result result = Result.Success;
            result += ClearControlValues(true);

            return result;
        }

        /// <summary>
        /// Standard close function.
        /// </summary>
        /// <returns></returns>
        public Result OnClickClose()
        {
            // Closes the view through the base CloseView and returns its combined result.
            Result result = Result.Success;
            result += CloseView(true);

            return result;
        }

        /// <summary>
        /// Sets the popup flag to true before launching the child applet, so any asset-ID text
        /// change that arrives while the popup is open is ignored. The typed ID, the filter word
        /// "installed" and the asset type go to the child applet, and OnRemovableAssetPopupClose is
        /// called when it closes.
        /// </summary>
        public Result OnClickRemovableAssetPopup()
        {
            Result result = Result.Success;
            SaveStateValue("InPopup", true);
            string userAssetId = NullDefault.StringDefault;
            // The popup is launched only if the asset ID field could be read. The string overload
            // falls back to the edit box text when the first lookup gives null.
            result += GetFormControlValue(m_AssetID, ref userAssetId);
            if (result.IsSuccess)
            {
                #region Calling Popup
                result += base.CallChildApplet(m_ASSETIDPOPUPMoniker, 
                    new EventDelegate(this.OnRemovableAssetPopupClose), 
                    userAssetId,
                    "installed",
                    m_AssetType);
                #endregion
            }
            return result;
        }

        /// <summary>
        /// Close Event of the Asset Id Popup.
        /// </summary>
        /// <param name="p_SelectedRemovableAssetID">Selected asset returned from Asset Popup</param>
        /// <returns>Result</returns>
        public Result OnRemovableAssetPopupClose(params object[] p_SelectedRemovableAssetID)
        {
            Result result = Result.Success;
            // Reset first so that asset-ID text changes are handled again however the popup
            // closed, even with no selection.
            SaveStateValue("InPopup", false);
            if (p_SelectedRemovableAssetID != null)
            {
                int assetKey = NullDefault.IntDefault;
                // A GridState in the first argument means a row was chosen. Any other return is
                // treated as a close without selection.
                if(p_SelectedRemovableAssetID.Length > 0 &&
                    p_SelectedRemovableAssetID[0] is GridState)
                {
                    GridState gridSelected = p_SelectedRemovableAssetID[0] as GridState;
                    // Takes the first selected row and reads its Asset.ID and Asset.AssetKey
                    // cells. Nothing is applied unless both cells are non-null.
                    GridState.GridRow selrow = gridSelected.SelectedRows[0];
                    object orAssetId = selrow.Cells["Asset.ID"].Value;
                    object orAssetKey = selrow.Cells["Asset.AssetKey"].Value;
                    if (orAssetId != null && orAssetKey != null)
                    {
                        string selAssetId = Converter.CastToString(orAssetId);
                        if (orAssetKey != null)
                        {
                            assetKey = Converter.CastToInt(orAssetKey);
                        }
                        // Remembers the chosen ID and writes it into the asset component. The
                        // text-change handler compares the component's ID with this stored value
                        // to decide whether the selection changed.
                        SaveStateValue(m_SVSelectedAssetId, selAssetId);
                        IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
                        if (asset != null)
                        {
                            asset.ID = selAssetId;
                        }

                        // If the page controls fail validation, focus goes back to the control
                        // that raised the event and the method returns early. The valve details
                        // and the asset reload are then skipped.
                        if (!ValidatePageControls())
                        {
                            result += Page.AddCommand(new Welririx.UI.Web.Controls.CmdSetFocus(VContext.SourceID));
                            return result;
                        }

                        // Loads the valve for the chosen key and fills the address, position and
                        // installed date fields.
                        result += SetRemovableAssetInformation (assetKey);
                    }
                }
                else
                {
                    // With no selection, the dependent fields and expire controls are cleared only
                    // when the asset ID box is empty. If the box still holds text, the form is
                    // left as it was.
                    string strAssetId = NullDefault.StringDefault;
                    result += GetFormControlValue(m_AssetID, ref strAssetId);
                    if (result.IsSuccess && strAssetId == NullDefault.StringDefault)
                    {
                        result += ClearAssetInformation();
                    }

                }
                //Load Asset so that when applet fires, post back, it has full information. 
                //For e.g Asset Expire 
                if (result.IsSuccess && assetKey != NullDefault.IntDefault)
                {
                    // Reached only after a row with a key was taken. In the else branch assetKey
                    // keeps NullDefault.IntDefault, so this reload is skipped.
                    result += LoadAsset(assetKey);
                }
            }
            return result;
        }

        public Result OnClickSave()
        {
            Result result = Result.Success;
            // Removal is attempted only when the page controls validate. IsClean is set only when
            // the removal result is a success.
            if (ValidatePageControls())
            {
                result += RemoveAsset();
                if (result.IsSuccess)
                {
                    IsClean = true;
                }
            }
            return result;
        }
       
        public Result OnClickSetZeroReading()
        {
            Result result = Result.Success;
            // Ticks the zero-reading box and writes 0 into the reading field. ValidateZeroReading
            // accepts a zero reading only together with the ticked box.
            result += SetControlAttribute(m_chkZeroReading, "checked", true);
            result += SetControlValueContaining(m_Reading, "0");
            return result;
        }

        public Result OnTextChangeAssetID()
        {
            Result result = Result.Success;
            // The popup flag was stored in SetDefaultValues and is updated around the popup, so
            // this cast assumes it is present.
            object oInPopup = GetStateValue("InPopup");
            //In Popup case, return without doing anything
            if (((bool)oInPopup) == true)
            {
                return result;
            }
            string selAssetId = NullDefault.StringDefault;
            string svSelAssetId = NullDefault.StringDefault;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            if (asset != null)
            {
                // Normalises the component's ID the same way as the stored selection. For example,
                // a stored "V100" and a component ID " v100 " give equal strings, so nothing is
                // cleared or reloaded.
                selAssetId = asset.ID.ToUpper().Trim();
                object oSelAssetID = GetStateValue(m_SVSelectedAssetId);
                if (oSelAssetID != null)
                {
                    svSelAssetId = Converter.CastToString(oSelAssetID);
                }
                if (selAssetId.Equals(svSelAssetId) == false)
                {
                    // The old address, position, date and expiry are cleared before validating, so
                    // nothing from the previous asset remains if the new ID turns out to be
                    // invalid. The new ID is stored even if invalid, so the same text is not
                    // validated again on the next change.
                    result += ClearAssetInformation();
                    SaveStateValue(m_SVSelectedAssetId, selAssetId);
                    if (selAssetId != NullDefault.StringDefault)
                    {
                        bool validAssetId;
                        // Loads the asset by its ID and the valve asset type. A false flag means a
                        // message has already been shown on the asset ID control.
                        result += ValidateRemovableAssetID(out validAssetId);
                        if (result.IsSuccess)
                        {
                            if (validAssetId)
                            {
                                // Uses the AssetKey that the load by ID and type has just put into
                                // the component, then fills the valve fields and mirrors the
                                // asset's expiry.
                                result += SetRemovableAssetInformation(asset.AssetKey);
                                if (result.IsSuccess)
                                {
                                    result += SetAssetInformation(asset);
                                }
                            }
                        }
                        else
                        {
                            // A failed validation call adds a FAILEDOperation error on top of
                            // whatever the call itself reported.
                            result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                                "Operation failed while calling ValidateRemovableAssetID() in OnTextChangeAssetId().");
                        }
                    }
                    else
                    {
                        // An emptied ID field also resets the asset component, so later lookups
                        // start from a cleared asset.
                        result += asset.Clear();
                    }
                }
            }
            else
            {
                // Reached only when the "Asset" entry is missing or is not an IAsset.
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Unable to load Asset Object from Complist in OnTextChangeAssetId(). ");
            }
            return result;
        }
        #endregion

        #region User-defined functions- Validations etc

        /// <summary>
        /// Displays the given message to the user
        /// </summary>
        /// <param name="p_strMsgID">Message which should be displayed</param>
        /// <param name="p_strControlID">The control ID for which message should be displayed.(In case of Validation) null for Dialog box</param>
        /// <returns>Result</returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            // Loads the localised string for the message ID, then shows it as an OK message box
            // when the control ID equals NullDefault.StringDefault, or else as a validation
            // message attached to that control. The control ID must not be null, since Equals is
            // called on it.
            Result result = Result.Success;

            string strValidationMessage = NullDefault.StringDefault;
            //Read the local string message
            result += ServerApplication.Strings.LoadLocalString(ref strValidationMessage, this, p_strMsgID);
            if (result.IsSuccess)
            {
                //Display the message
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    result += OpenMessageBox(strValidationMessage, Welririx.UI.Web.Controls.CmdShowMessageBox.MessageBoxType.Ok);
                }
                else
                {
                    result += Page.AddCommand(new Welririx.UI.Web.Controls.CmdSetValidationMsg(p_strControlID, strValidationMessage));
                }

                // Only a failure to display adds FAILEDOperation here. A failure to read the
                // string is reported separately as UNABLEToReadResource.
                if (!result.IsSuccess)
                {
                    result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error,
                        "Display Message failed. in DisplayMessage()."); ;
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error,
                    "Unable to read resource file in DisplayMessage().");
            }
            return result;
        }

        /// <summary>
        /// Get the value of given DateTime control
        /// </summary>
        /// <param name="p_strControlName">Control Name</param>
        /// <param name="p_dtControlValue">Control value as reference</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            // Tries the control value under the decorated name first, and falls back to the edit
            // box's text only when that value is null. Empty input leaves the ref value unchanged,
            // so callers keep their default. Text that Convert.ToDateTime cannot parse throws
            // FormatException instead of returning an error result.
            Result result = Result.Success;
            //Get the value form control 
            object oValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (oValue != null)
            {
                if (Converter.CastToString(oValue).Length > 0)
                {
                    p_dtControlValue = Convert.ToDateTime(oValue);
                }
            }
            else
            {
                EditBox textBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (textBox != null)
                {
                    if (!string.IsNullOrEmpty(textBox.Text)) p_dtControlValue = System.Convert.ToDateTime(textBox.Text);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                                    ("GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue()."));
                }
            }
            return result;
        }

        /// <summary>
        /// Get the value of given String control
        /// </summary>
        /// <param name="p_strControlName">Control Name</param>
        /// <param name="p_strControlValue">Control value as reference</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            // Unlike the other overloads, the first lookup uses GetControlValueContaining with the
            // plain name. An empty value from that lookup leaves the ref unchanged, but the
            // edit-box fallback copies the text even when it is empty.
            Result result = Result.Success;
            //Get the value form control 
            object value = GetControlValueContaining(p_strControlName);
            if (value != null)
            {
                if (Converter.CastToString(value).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(value);
                }
            }
            else
            {
                EditBox x = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (x != null)
                {
                    p_strControlValue = x.Text;
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                                    ("GetFormControlValue:- Unable to get " + p_strControlName + " control value in  GetFormControlValue()."));
                }
            }
            return result;
        }

        /// <summary>
        /// Get the value of given boolean control
        /// </summary>
        /// <param name="p_strControlName">Control Name</param>
        /// <param name="p_bControlValue">Control value as reference</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            // Has no edit-box fallback, so a checkbox whose value comes back null is reported as
            // NOCONTROLFound. An empty value leaves the caller's default untouched.
            Result result = Result.Success;
            //Get the value form control 
            object value = GetControlValue(GetDecoratedName(p_strControlName));
            if (value != null)
            {
                if (Converter.CastToString(value).Length > 0)
                {
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(value));
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                                "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
            }
            return result;
        }

        /// <summary>
        /// Get the value of given Double control
        /// </summary>
        /// <param name="p_strControlName">Control Name</param>
        /// <param name="p_dbControlValue">Control value as reference</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref double p_dbControlValue)
        {
            // Same two-step lookup as the date overload, except that the fallback converts the
            // edit box text through Converter.CastToDouble without first checking whether it is
            // empty.
            Result result = Result.Success;
            //Get the value form control 
            object value = GetControlValue(GetDecoratedName(p_strControlName));
            if (value != null)
            {
                if (Converter.CastToString(value).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(value);
                }
            }
            else
            {
                EditBox dblControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (dblControl != null)
                {
                    p_dbControlValue = Converter.CastToDouble(dblControl.Text);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                        ("GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue()."));
                }
            }
            return result;
        }

        #region Control Binding Methods

        /// <summary>
        /// Method for getting information from each control, 
        /// so that it can bind to the EditBox Control 
        /// For members within Component.
        /// </summary>
        /// <returns>Result</returns>
        private Result GetConrolsAndSetBindProperty()
        {
            // Each binding's result is folded in without a check in between, so a missing control
            // adds NOCONTROLFound but the remaining bindings are still set. The reading box is
            // bound to the valve's TotalUsage.
            Result result = Result.Success;

            string sBindString = NullDefault.StringDefault;

            sBindString = "WaterValve.ServiceStatus.Code";
            result += SetBindPropertyForEditBox(m_ServiceStatus, sBindString, m_WATERVALVEMoniker);

            sBindString = "WaterValve.Position";
            result += SetBindPropertyForEditBox(m_Position, sBindString, m_WATERVALVEMoniker);

            sBindString = "WaterValve.InstalledDate";
            result += SetBindPropertyForEditBox(m_InstalledDate, sBindString, m_WATERVALVEMoniker);

            sBindString = "WaterValve.TotalUsage";
            result += SetBindPropertyForEditBox(m_Reading, sBindString, m_WATERVALVEMoniker);

            return result;
        }

        #endregion

        #region RemovableAsset-Related Methods

        /// <summary>
        /// Function which will be invoked when remove button is clicked.
        /// </summary>
        /// <returns>Result</returns>
        private Result RemoveAsset()
        {
            // The removal date is read first, then every validation runs. The expiry values are
            // copied onto the valve, and only then is the valve's RemoveAsset called with that
            // date.
            Result result = Result.Success;

            DateTime removalDate = NullDefault.DateTimeDefault;
            result += GetFormControlValue(m_RemovalDate, ref removalDate);
            if (result.IsSuccess)
            {
                bool isValid = false;
                // A false isValid still leaves the result successful, because the failing check
                // has already shown its own message. The removal is simply skipped.
                result += ValidateUserInput(out isValid);
                //The validation result is returned through the out parameter.
                if (result.IsSuccess)
                {
                    if (isValid)
                    {
                        IWaterValve wv = CompList.GetByID(m_WATERVALVE) as IWaterValve;
                        if (wv != null)
                        {
                            // Expiry values must be on the valve before RemoveAsset runs, so that
                            // the removal carries them.
                            result += GetExpireValuesFromControls(wv); 
                            if (result.IsSuccess)
                            {
                                #region Removing asset
                                result += wv.RemoveAsset(removalDate);
                                #endregion

                                if (result.IsSuccess)
                                {
                                    // After a successful removal it shows the success message,
                                    // clears the form but keeps the service status (false), and
                                    // moves focus back to the asset ID box ready for the next
                                    // valve.
                                    result += DisplayMessage("RemoveSuccess", NullDefault.StringDefault);
                                    result += ClearControlValues(false);
                                    result += Page.AddCommand(new Welririx.UI.Web.Controls.CmdSetFocus(m_AssetID));
                                }
                            }
                        }
                        else
                        {
                            result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                                "Unable to load WaterValve Object from Complist in RemoveAsset().");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Looks the control up by its plain ID, with no decoration, and sets both the bind path
        /// and the moniker. A missing control is reported with NOCONTROLFound.
        /// </summary>
        private Result SetBindPropertyForEditBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result result = Result.Success;

            EditBox editControl = FindControl(p_strControlId) as EditBox;
            if (editControl != null)
            {
                editControl.Bind = p_strBindProperty;

                editControl.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                    p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }
            return result;
        }

        /// <summary>
        /// The checkbox counterpart of SetBindPropertyForEditBox. It uses the same lookup by plain
        /// ID and the same error on a missing control.
        /// </summary>
        private Result SetBindPropertyForCheckBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result result = Result.Success;

            Welririx.UI.Web.Controls.CheckBox chkBox = FindControl(p_strControlId) as Welririx.UI.Web.Controls.CheckBox;
            if (chkBox != null)
            {
                chkBox.Bind = p_strBindProperty;
                chkBox.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error,
                    p_strControlId + " Control not found in SetBindPropertyForCheckBox().");
            }
            return result;
        }

        /// <summary>
        /// Setting default controls values.
        /// </summary>
        /// <returns>Result</returns>
        private Result SetInitialValues()
        {
            Result result = Result.Success;

            // The removal date defaults to the current date and time, formatted with the system
            // configuration's short date and short time formats and joined by a space.
            DateTime txtRemovalDate = DateTime.Now;
            string sRemovalDate = (ServerApplication.SysConfig.FormatToShortDateString(txtRemovalDate) + " " + ServerApplication.SysConfig.FormatToShortTimeString(txtRemovalDate));
            EditBox removalDate = FindControl(GetDecoratedName(m_RemovalDate)) as EditBox;
            if (removalDate != null)
            {
                (removalDate as TextBox).Text = sRemovalDate;
            }
            else
            {
                // If no edit box is found under the decorated name, the value is written through
                // SetControlValueContaining instead.
                result += SetControlValueContaining(m_RemovalDate, sRemovalDate);
            }

            IWaterValve wv = CompList.GetByID(m_WATERVALVE) as IWaterValve;
            // The address is filled only for a loaded valve, which is the case after InitView(int)
            // or a reload. Otherwise the address field is left as it was.
            if (wv.IsLoaded)
            {
                string addressString = NullDefault.StringDefault;

                result += wv.Address.AsString(ref addressString);

                result += SetControlValue(m_Address, addressString);
            }
            return result;
        }

        /// <summary>
        /// The function founds Address, Position, Installed DateTime and sets the controls value.
        /// </summary>
        /// <param name="p_iAssetKey">Asset Key of the Removable asset.</param>
        /// <returns>Result.</returns>
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            Result result = Result.Success;
            IWaterValve wv = CompList.GetByID(m_WATERVALVE) as IWaterValve;

            if (wv != null)
            {
                // The service status is saved before LoadByKey overwrites the component and put
                // back afterwards, so the status shown on the form survives the reload. It is
                // restored only in the branch where data was found.
                string servicstatusBckup = wv.ServiceStatus.Code;
                wv.AssetKey = p_iAssetKey;
                result += wv.LoadByKey();
                if (result.IsSuccess)
                {
                    // A load can succeed and still report no data. That case is turned into a
                    // NODATAFound error carrying the key.
                    if (!result.IsNoDataFound)
                    {
                        string strAddress = NullDefault.StringDefault;
                        result += wv.Address.AsString(ref strAddress);
                        result += SetControlValue(m_Address, strAddress);
                        result += SetControlValueContaining(m_Position, wv.Position);
                        result += SetControlValueContaining(m_InstalledDate, wv.InstalledDate);
                        wv.ServiceStatus.Code = servicstatusBckup;
                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error,
                            "No data found against" + wv.AssetKey + " in SetRemovableAssetInformation().");
                    }
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error,
                        "Failed while loading Water Valve object in SetRemovableAssetInformation()");
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error,
                    "WaterValve New Object is not Created in SetRemovableAssetInformation().");
            }
            return result;
        }

        /// <summary>
        /// Clear the Address, Position, Installed Date and set the Expire Asset controls
        /// to its default values.
        /// </summary>
        /// <returns>Result.</returns>
        private Result ClearAssetInformation()
        {
            // Clears only what depends on the chosen asset: the address, position and installed
            // date, plus the expire controls, which are unchecked, disabled, not required and
            // emptied. The asset ID and reading are left alone.
            Result result = Result.Success;

            result += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            result += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);

            result += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
            result += SetExpireAssetControlValues(false, NullDefault.StringDefault, NullDefault.DateTimeDefault);
            return result;
        }

        /// <summary>
        /// Function clears all the controls in the view.
        /// </summary>
        /// <param name="p_bClear">Clear Service Status Control as well.</param>
        /// <returns>Result.</returns>
        private Result ClearControlValues(bool p_bClear)
        {
            Result result = Result.Success;
            result += SetControlValueContaining(m_AssetID, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            result += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
            // The reading is reset to 0 and the zero-reading box is unticked, so a zero reading
            // has to be confirmed again for the next removal.
            result += SetControlValueContaining(m_Reading, 0);
            result += SetControlAttribute(m_chkZeroReading, "checked", false);
            // Both components are cleared only if every control reset above succeeded.
            if (result.IsSuccess)
            {
                result += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
                IWaterValve wv = CompList.GetByID(m_WATERVALVE) as IWaterValve;

                if (wv != null)
                {
                    result += wv.Clear();
                }
                IAsset asset = CompList.GetByID(m_ASSET) as IAsset;

                if (asset != null)
                {
                    result += asset.Clear();
                }
            }
            // True clears the service status field as well. RemoveAsset passes false so the status
            // chosen for the last removal stays on the form.
            if (p_bClear)
            {
                result += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
            }
            if (result.IsSuccess)
            {
                // Puts the default removal date back after clearing.
                result += SetInitialValues();
            }
            // Cleared whatever the outcome, so the next text change treats any typed ID as a new
            // selection.
            SaveStateValue(m_SVSelectedAssetId,NullDefault.StringDefault);
            return result;
        }

        /// <summary>
        /// Function to validate whether AssetId is of the valve asset type and is installed.
        /// </summary>
        /// <returns>Result.</returns>
        private Result ValidateRemovableAssetID (out bool p_bValidAssetID)
        {
            // Loads the asset using the ID already in the component and the valve asset type.
            // Three outcomes follow: no row shows InvalidAssetId; a row whose address key is 1 or
            // less shows NotInstalledAsset; any higher address key counts as valid. Both messages
            // are attached to the asset ID box.
            Result result = Result.Success;
            bool bValidAssetId = false;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            if (asset != null)
            {
                asset.AssetType.AssetType = m_AssetType;
                result += asset.LoadAssetByIDandType ();
                if(result.IsSuccess)
                {
                    if(!result.IsNoDataFound)
                    {
                        // For example, an address key of 1 fails as not installed and an address
                        // key of 2 passes.
                        if (asset.Address.AddressKey > 1)
                        {
                            bValidAssetId = true;
                        }
                        else
                        {
                            result += DisplayMessage("NotInstalledAsset", m_AssetID);
                        }
                    }
                    else
                    {
                        result += DisplayMessage("InvalidAssetId",m_AssetID);
                    }
                }
                else
                {
                    result += new Result (this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error,
                        "Load Failed for particular AssetType ValidatesRemovedAssetUnitId()");
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Failed while reading from Complist in ValidatesRemovedAssetUnitId().");
            }

            // The out flag is assigned on every path and stays false for every outcome except a
            // found asset with a qualifying address.
            p_bValidAssetID = bValidAssetId;
            return result;
        }

        /// <summary>
        /// Validates the user input.
        /// </summary>
        /// <returns>Result.</returns>
        private Result ValidateUserInput(out bool p_bValid)
        {
            // Validity is the AND of every check. Each later check runs only while the combined
            // result is a success, but a false validity does not stop it, so several validation
            // messages can be shown in one save. For example, a bad removal date and an
            // unconfirmed zero reading both show messages and leave p_bValid false.
            Result result = Result.Success;
            bool bValid = true;
            bool bTemp = false;
            //Validate AssetId
            result += ValidateRemovableAssetID(out bTemp);
            bValid &= bTemp;
            //Validate RemovalDate
            if (result.IsSuccess)
            {
                result += ValidateRemovalDate(out bTemp);
                bValid &= bTemp;
            }
            //Validate ZeroReading
            if (result.IsSuccess)
            {
                result += ValidateZeroReading(out bTemp);
                bValid &= bTemp;
            }

            //Validate Asset Expire Information, here we are checking only if
            //user has enbable the Expire Asset Control.
            if (result.IsSuccess)
            {
                bool bExpire = false;
                // The expire date is checked only when the expire box is ticked. When it is not
                // ticked, the expire fields play no part in validity.
                result += GetFormControlValue(m_EXPIREASSETCheckBox, ref bExpire);
                if (result.IsSuccess)
                {
                    if (bExpire)
                    {
                        result += ValidateExpireDate(out bTemp);
                        bValid &= bTemp;
                    }
                }
            }

            p_bValid = bValid;

            return result;
        }

        /// <summary>
        /// Function to validate expire date
        /// </summary>
        /// <param name="bValid">Whether the expire date is not before the removal date.</param>
        private Result ValidateExpireDate(out bool bValid)
        {
            // Compares only the date parts, so an expire date on the same day as the removal
            // passes whatever the times. For example, a removal at 10:30 and an expire date on
            // that day both reduce to the same date, so the expire date is accepted.
            Result result = Result.Success;

            bValid = false;

            DateTime dtExpire = NullDefault.DateTimeDefault;
            DateTime dtRemoval = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_RemovalDate, ref dtRemoval);

            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref dtExpire);

            if (result.IsSuccess)
            {
                if (dtExpire.Date.CompareTo(dtRemoval.Date) >= 0)
                {
                    bValid = true;
                }
                else
                {
                    bValid = false;
                    result += DisplayMessage("InvalidExpireDate", m_EXPIREDDATEEditBox);
                }
            }

            return result;
        }


        /// <summary>
        /// Compares full date and time values, so the removal has to be strictly later than the
        /// installed date. A removal at the same moment as the installation returns 0 from
        /// CompareTo and is rejected with InvalidRemovedate on the removal date box.
        /// </summary>
        private Result ValidateRemovalDate (out bool p_bValidRemovalDate)
        {
            Result result = Result.Success;
            bool bValidRemovalDate = false;
            DateTime installedDate = NullDefault.DateTimeDefault;
            DateTime txtRemovalDate = NullDefault.DateTimeDefault;
            result += GetFormControlValue(m_RemovalDate, ref txtRemovalDate);
            if (result.IsSuccess)
            {
                result += GetFormControlValue(m_InstalledDate, ref installedDate);
                if (result.IsSuccess)
                {
                    int comResult = txtRemovalDate.CompareTo(installedDate);
                    if (comResult == 1)
                    {
                        bValidRemovalDate = true;
                    }
                    else
                    {
                        result += DisplayMessage("InvalidRemovedate", m_RemovalDate);
                    }
                }
            }

            p_bValidRemovalDate = bValidRemovalDate;
            return result;
        }

        /// <summary>
        /// A reading is accepted when it is non-zero, or when it is zero and the zero-reading box
        /// is ticked. For example, a reading of 0 with the box unticked shows SetZeroReading on the
        /// reading box, and the same reading with the box ticked passes.
        /// </summary>
        private Result ValidateZeroReading(out bool p_bValidZeroReading)
        {
            Result result = Result.Success;
            bool bValidZeroReading = false;            
            bool bZeroReading = NullDefault.BoolDefault;
            result += GetFormControlValue(m_chkZeroReading, ref bZeroReading);
            if (result.IsSuccess)
            {
                double dbReading = NullDefault.DoubleDefault;
                result += GetFormControlValue(m_Reading, ref dbReading);
                if(result.IsSuccess)
                {
                    if(bZeroReading || dbReading != 0)
                    {
                        bValidZeroReading = true;
                    }
                    else
                    {
                        result += DisplayMessage("SetZeroReading", m_Reading);
                    }
                }
            }

            p_bValidZeroReading = bValidZeroReading;
            return result;
        }
        #endregion

        #region Expire Asset Methods
        /// <summary>
        /// Function which returns success once value is set. The Event is raised
        /// from Asset applet.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnCheckChangeExpireAsset()
        {
            // When the box is ticked, values the asset already holds are kept. Only when the asset
            // has neither an expired-by employee nor an expire date are the current user and the
            // removal date proposed. When the box is unticked, the defaults are passed on, which
            // empties and disables the expire controls.
            Result result = Result.Success;

            bool bExpire = NullDefault.BoolDefault;

            string sExpiredBy = NullDefault.StringDefault;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_EXPIREASSETCheckBox, ref bExpire);

            if (result.IsSuccess)
            {
                if (bExpire)
                {
                    IAsset asset = CompList.GetByID(m_ASSET) as IAsset;

                    if (asset != null)
                    {
                        // Reads the asset component loaded by LoadAsset or by the text-change
                        // validation, so its stored expiry is what this method finds.
                        if (asset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
                        {
                            if (asset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) == 0)
                            {
                                //There is no Expired By/Date Information, set the new information
                                sExpiredBy = CurrentUser.Employee.EmployeeID;
                                result += GetFormControlValue(m_RemovalDate, ref dtExpireDate);
                            }
                            else
                            {
                                //Expired By/Date already filled, set them.
                                sExpiredBy = asset.ExpiredBy.EmployeeID;
                                dtExpireDate = asset.ExpireDate;
                            }
                        }
                        else
                        {
                            //Expired By/Date already filled, set them.
                            sExpiredBy = asset.ExpiredBy.EmployeeID;
                            dtExpireDate = asset.ExpireDate;
                        }
                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                            "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }
            }

            // Both the ticked and unticked paths end here, and the box state decides whether the
            // expire fields are enabled and required.
            if (result.IsSuccess)
            {
                result += SetExpireAssetControlValues(bExpire, sExpiredBy, dtExpireDate);
            }
            
            return result;
        }


        /// <summary>
        /// Function launches employee popup.
        /// </summary>
        /// <returns>Result.</returns>
        public Result OnClickExpiredBy()
        {
            Result result = Result.Success;
            string selEmployee = NullDefault.StringDefault;

            // Opens the employee search only if the expired-by field could be read.
            // OnCloseExpiredBy receives the result.
            result += GetFormControlValue(m_EXPIREDBYEditBox, ref selEmployee);
            if (result.IsSuccess)
            {
                result += OpenGenericSearchWindow(new EventDelegate(this.OnCloseExpiredBy),
                    true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }
            return result;
        }


        /// <summary>
        /// The close event of the popup.
        /// </summary>
        /// <param name="p_objEmployee">Employee.</param>
        /// <returns>Result.</returns>
        public Result OnCloseExpiredBy(params object[] p_objEmployee)
        {
            Result result = Result.Success;
            // Only a returned GridState updates the field, and its SelectedKey becomes the
            // expired-by value. Any other return leaves the field unchanged.
            if(p_objEmployee != null && p_objEmployee.Length > 0 &&
                p_objEmployee[0] is GridState)
            {
                result += SetControlValue(m_EXPIREDBYEditBox, 
                    ((GridState)p_objEmployee[0]).SelectedKey);
            }
            return result;
        }


        /// <summary>
        /// Copies the expire information from the controls to the water valve and its asset.
        /// </summary>
        /// <param name="p_objWaterValve">Water valve object.</param>
        /// <returns>Result.</returns>
        private Result GetExpireValuesFromControls(IWaterValve p_objWaterValve)
        {
            // Reads the expired-by employee and the expire date from the form and writes them to
            // the valve's asset, then copies the same values onto the valve's own ExpireDate and
            // ExpiredBy. Empty controls leave the defaults, so an unticked expiry sends an empty
            // employee and the default date.
            Result result = Result.Success;

            string sEmpID = NullDefault.StringDefault;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_EXPIREDBYEditBox, ref sEmpID);
            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref dtExpireDate);

            if (result.IsSuccess)
            {
                p_objWaterValve.Asset.ExpiredBy.EmployeeID = sEmpID;
                p_objWaterValve.Asset.ExpireDate = dtExpireDate;
            }
            // The copy onto the valve runs only after both reads and the asset update have
            // succeeded.
            if (result.IsSuccess)
            {
                p_objWaterValve.ExpireDate = p_objWaterValve.Asset.ExpireDate;
                result += p_objWaterValve.ExpiredBy.CopyFrom(p_objWaterValve.Asset.ExpiredBy);
            }
            
            return result;
        }


        /// <summary>
        ///  Load Asset 
        /// </summary>
        /// <param name="p_iAssetKey">
        /// Contains asset key
        /// </param>
        /// <returns>Result.</returns>
        private Result LoadAsset(int p_iAssetKey)
        {
            // Loads the asset component by key and mirrors its expiry onto the form.
            // OnCheckChangeExpireAsset reads this same component when the expire box changes.
            Result result = Result.Success;

            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            if (asset !=null)
            {
                asset.AssetKey = p_iAssetKey;
                result += asset.LoadByKey();
                if (result.IsSuccess)
                {
                    result += SetAssetInformation(asset);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error,
                    "Unable to load Asset object from Complist in LoadAsset(). ");
            }
            return result;
        }

        /// <summary>
        /// Set the expire asset control values.
        /// </summary>
        /// <param name="p_bEnable">The enable flag of the controls.</param>
        /// <param name="p_sExpiredBy">The employee.</param>
        /// <param name="p_dExpiredDate">The Expire Date.</param>
        /// <returns>Result.</returns>
        private Result SetExpireAssetControlValues(bool p_bEnable, string p_sExpiredBy, DateTime p_dExpiredDate)
        {
            Result result = Result.Success;
            // Enabled and Required are switched together, so the expire fields are mandatory
            // exactly when they can be edited.
            result += SetControlAttribute(m_EXPIREDBYEditBox, "enabled", p_bEnable);
            result += SetControlAttribute(m_EXPIREDBYEditBox, "Required", p_bEnable);
            result += SetControlValue(m_EXPIREDBYEditBox, p_sExpiredBy);
            result += SetControlAttribute(m_EXPIREDDATEEditBox, "enabled", p_bEnable);
            result += SetControlAttribute(m_EXPIREDDATEEditBox, "Required", p_bEnable);

            // A default date is shown as an empty field. Any other date is shown through
            // DateTime.ToShortDateString, which uses the current culture and not the
            // system-configuration format used for the removal date.
            result += SetControlValue(m_EXPIREDDATEEditBox, 
                (p_dExpiredDate == NullDefault.DateTimeDefault) ? NullDefault.StringDefault
                : p_dExpiredDate.ToShortDateString());
            return result;
        }


        /// <summary>
        /// Set the Asset Controls from the Asset object.
        /// </summary>
        /// <param name="p_objAsset">Asset object.</param>
        /// <returns>Result.</returns>
        private Result SetAssetInformation(IAsset p_objAsset)
        {
            // Marks the asset as expired on the form only when it has both an expired-by employee
            // and an expire date. If either is missing, the box is unticked and the fields are
            // cleared and disabled, which is stricter than OnCheckChangeExpireAsset, where either
            // stored value is reused.
            Result result = Result.Success;
            bool bExpire = NullDefault.BoolDefault;
            string sExpiredBy = NullDefault.StringDefault;
            DateTime dtExpireDate = NullDefault.DateTimeDefault;

            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
            {
                if (p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) != 0)
                {
                    //Expired By/Date already filled, set them.
                    bExpire = true;
                    sExpiredBy = p_objAsset.ExpiredBy.EmployeeID;
                    dtExpireDate = p_objAsset.ExpireDate;
                }
            }
            // The checkbox value is written first, and the dependent expire fields are updated
            // only if that write succeeded.
            result += SetControlValue(m_EXPIREASSETCheckBox, bExpire);
            if (result.IsSuccess)
            {
                result += SetExpireAssetControlValues(bExpire, sExpiredBy, dtExpireDate);
            }
            return result;
        }
        #endregion
        #endregion
    }
}
