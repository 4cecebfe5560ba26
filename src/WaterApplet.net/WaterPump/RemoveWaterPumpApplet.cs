/*
 * Runs a web page for taking an installed water pump out of service. SetDefaultValues puts an
 * Asset and a WaterPump component into CompList. InitialLoad binds edit boxes to WaterPump
 * properties and fills in the removal date and address. The click, text-change and popup-close
 * handlers then read form controls, load those two components and write values back to the page.
 * Two state values are shared across handlers: ChangeAssetId holds the last asset ID acted on, and
 * InPopup marks that the asset picker child applet is open. Saving runs ValidateUserInput before
 * RemoveAsset, and every step folds its Result into the single value it returns.
 */
#region using

using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Resources;
using Welririx.AssetManagement.Water;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web;
using Welririx.AssetManagement;
using Welririx.Core.AccessControl;

#endregion using

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Overrides the VisualApplet lifecycle hooks, and its public OnClick, OnTextChange,
    /// OnCheckChange and OnClose methods are the page's event handlers. Each handler returns a
    /// Result built up with += from the calls it makes, and later steps usually check IsSuccess on
    /// that running total before going on.
    /// </summary>
    public class RemoveWaterPumpApplet : VisualApplet
    {
        #region Result codes

        /// <summary>
        /// Codes passed to new Result(...) when this applet reports its own errors. The values 0 to
        /// 6 are distinct, so each failure kind can be told apart in the returned Result.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NULLCompList = 0;
            /// <summary>
            /// Despite its name, this code is raised in SetRemovableAssetInformation when CompList
            /// returns no WaterPump component.
            /// </summary>
            public const long NOMEMORYAllocation = 1;
            public const long FAILEDOperation = 2;
            public const long NOCONTROLFound = 3;
            public const long UNABLEToReadResource = 4;
            public const long NODATAFound = 5;
            public const long FAILEDLoad = 6;
        }
        #endregion Result codes

        # region Private Variables and constants

        /// <summary>
        /// CompList keys. SetDefaultValues stores the two components under these IDs, and every
        /// later GetByID call uses the same strings to fetch them.
        /// </summary>
        private const string m_WATERPUMP = "WaterPump";
        private const string m_ASSET = "Asset";
        /// <summary>
        /// Monikers passed to NewComponent when the components are created. The WaterPump moniker
        /// is also given to each bound edit box.
        /// </summary>
        private const string m_WATERPUMPMoniker = "Welririx.AssetManagement.Water.WaterPump";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        /// <summary>
        /// Moniker of the child applet that CallChildApplet opens as the asset picker popup.
        /// </summary>
        private const string m_ASSETIDPOPUPMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";
        /// <summary>
        /// Appended to the base PagePath to build PageUrl.
        /// </summary>
        private const string m_PagePath = "/WaterPump/RemoveWaterPump.aspx";
        /// <summary>
        /// Asset type filter. It is passed to the picker popup and set on the Asset before
        /// LoadAssetByIDandType, so typed and picked IDs are checked against the same type.
        /// </summary>
        private const int m_AssetType = 44;

        // State variables
        private const string m_SVSelectedAssetId = "ChangeAssetId";

        //Page controls names
        private const string m_AssetID = "ebAssetID";
        /// <summary>
        /// Control IDs on the page. Most reads and writes go through GetDecoratedName or the
        /// ...Containing helpers, while SetBindPropertyForEditBox passes them to FindControl as
        /// they stand.
        /// </summary>
        private const string m_RemovalDate = "ebRemovalDate";
        private const string m_InstalledDate = "ebInstalledDate";
        private const string m_Position = "ebPosition";
        private const string m_Address = "ebAddress";
        private const string m_Reading = "ebReading";
        private const string m_ServiceStatus = "ebServiceStatus";
        /// <summary>
        /// This check box confirms that a zero reading is intended. ValidateZeroReading accepts a
        /// reading of 0 only when it is ticked.
        /// </summary>
        private const string m_chkZeroReading = "chkZeroReading";
        /// <summary>
        /// The expire check box and its two edit boxes. SetExpireAssetControlValues enables them,
        /// makes them required and fills them as one group.
        /// </summary>
        private const string m_EXPIREASSETCheckBox = "chkExpireAsset";
        private const string m_EXPIREDBYEditBox = "ebExpiredBy";
        private const string m_EXPIREDDATEEditBox = "ebExpiredDate";

        #endregion Private Variables and constants

        #region Protected Properties

        /// <summary>
        /// Value of this property is expected to be a string
        /// that is a URL to the form associated with this applet.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                // InitView and InitView(int) both use this URL, for SetViewPage and OpenWindow
                // respectively.
                return PagePath + m_PagePath;
            }
        }
        /// <summary>
        /// Applet specific cleanup, default applet cleanup properties are
        /// also called.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            //state variables
            ClearStateValue(m_SVSelectedAssetId);
            // InPopup is removed together with the selected ID. OnTextChangeAssetID casts it
            // straight to bool, so it relies on SetDefaultValues having saved it again before that
            // handler runs.
            ClearStateValue("InPopup");
            // The applet's own keys are cleared first, and then the base cleanup runs.
            base.CleanUpStateSettings();
        }

        #endregion

        #region Public Methods
        public RemoveWaterPumpApplet()
        {
        }

        #endregion

        #region Applet events implementation

        /// <summary>
        /// Set default values for the component.
        /// </summary>
        /// <returns></returns>
        protected override Result SetDefaultValues()
        {
            Result res = Result.Success;
            // The base defaults run first, and the components are created only if that succeeded.
            res += base.SetDefaultValues();

            if (res.IsSuccess)
            {
                PageValidationMode = Welririx.UI.Web.PageValidationMode.OnlyPage;
                // InPopup starts false so that the first asset ID text change is validated
                // normally.
                SaveStateValue("InPopup", false);

                // NewComponent results are checked with as. When creation returns null, no entry
                // is added under that key, and later GetByID calls for it return nothing.
                IAsset IAssetPack = NewComponent(m_ASSETMoniker) as IAsset;
                if (IAssetPack != null)
                {
                    CompList.Add(IAssetPack, m_ASSET);
                }

                IWaterPump WaterPump = NewComponent(m_WATERPUMPMoniker) as IWaterPump;
                if (WaterPump != null)
                {
                    CompList.Add(WaterPump, m_WATERPUMP);
                }
            }
            
            return res;
        }

        /// <summary>
        /// Applet initial load.
        /// </summary>
        /// <returns></returns>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;
            // The base initial load runs first. If it fails, the title, bindings and initial
            // values are all skipped.
            res += base.InitialLoad();
        
            if (res.IsSuccess)
            {
                res += SetViewTabTitle("Remove Pump");
                // SetInitialValues runs only if setting the title and binding the edit boxes both
                // succeeded.
                res += GetConrolsAndSetBindProperty();
                
                if (res.IsSuccess)
                {
                    res += SetInitialValues();
                }
            }

            return res;
        }

        /// <summary>
        /// Initial entry point of Applet.
        /// </summary>
        /// <returns></returns>
        public override Result InitView()
        {
            Result res = Result.Success;
            // This overload only shows the page and loads no asset. InitView(int) loads the asset
            // first.
            res += SetViewPage(PageUrl);
            
            return res;
        }

        /// <summary>
        /// Setting asset details for removal.
        /// </summary>
        /// <param name="assetKey"></param>
        /// <returns></returns>
        public Result InitView(int assetKey)
        {
            Result res = Result.Success;
            // The Asset is loaded by key first. Only when a row is found is its ID stored and the
            // WaterPump loaded with the same key. The window opens only if both loads found data,
            // so a key with no pump record opens nothing.
            IAsset Asset = (IAsset)CompList.GetByID(m_ASSET);

            Asset.AssetKey = assetKey;
            res += Asset.LoadByKey();

            if (res.IsSuccess && !res.IsNoDataFound)
            {
                // The ID is uppercased and trimmed, the same form OnTextChangeAssetID produces. A
                // later text-change event for the same pump therefore matches the stored value and
                // is not validated again.
                string sAssetID = Asset.ID.ToUpper().Trim();
                SaveStateValue(m_SVSelectedAssetId, sAssetID);

                IWaterPump objWaterPump = (IWaterPump)CompList.GetByID(m_WATERPUMP);
                objWaterPump.AssetKey = assetKey;
                res += objWaterPump.LoadByKey();

                if (res.IsSuccess && !res.IsNoDataFound)
                {
                    res += OpenWindow(PageUrl, 1000, 636);
                }
            }

            return res;
        }
        #endregion

        #region Command Control event handlers
        /// <summary>
        /// Handler to clear the controls
        /// </summary>
        /// <returns></returns>
        public Result OnClickClear()
        {
            Result res = Result.Success;
            // Passing true also blanks the service status, which the clear after a successful save
            // keeps.
            res += ClearControlValues(true);

            return res;
        }
        /// <summary>
        /// Handler to close the page
        /// </summary>
        /// <returns></returns>
        public Result OnClickClose()
        {
            Result res = Result.Success;
            res += CloseView(true);

            return res;
        }
        /// <summary>
        /// Opens the asset picker. It passes the typed asset ID, the literal "installed" and the
        /// asset type, and registers OnRemovableAssetPopupClose as the callback that receives the
        /// selection.
        /// </summary>
        public Result OnClickRemovableAssetPopup()
        {
            Result res = Result.Success;
            // InPopup is set before the child opens, so OnTextChangeAssetID ignores Asset ID
            // changes made while the picker is in charge.
            SaveStateValue("InPopup", true);

            string sAssetID = NullDefault.StringDefault;
            res += GetFormControlValue(m_AssetID, ref sAssetID);
            if (res.IsSuccess)
            {
                // The picker is launched only if reading the Asset ID control succeeded.
                res = res + CallChildApplet(m_ASSETIDPOPUPMoniker, new EventDelegate(OnRemovableAssetPopupClose), sAssetID, "installed", m_AssetType);
            }

            return res;
        }
        /// <summary>
        /// Callback from the picker. A GridState argument means a row was chosen, and its ID and
        /// key are taken from the first selected row. Any other argument means nothing was picked.
        /// </summary>
        public Result OnRemovableAssetPopupClose(params object[] p_SelectedRemovableAssetID)
        {
            Result res = Result.Success;
            // InPopup is cleared on every close, so typed changes are validated again afterward.
            SaveStateValue("InPopup", false);

            // A null argument array does nothing beyond resetting InPopup, and the result stays
            // successful.
            if (p_SelectedRemovableAssetID != null)
            {
                int iAssetKey = NullDefault.IntDefault;
                if (p_SelectedRemovableAssetID.Length > 0 && p_SelectedRemovableAssetID[0] is GridState)
                {
                    GridState grdStateSelectedRemovableAssetID = p_SelectedRemovableAssetID[0] as GridState;
                    // Only the first selected row is used, even if the grid reports several.
                    GridState.GridRow rowSelectedRemovableAsset = grdStateSelectedRemovableAssetID.SelectedRows[0];
                    object objSelectedRemovableAssetID = rowSelectedRemovableAsset.Cells["Asset.ID"].Value;
                    object objSelectedAssetKey = rowSelectedRemovableAsset.Cells["Asset.AssetKey"].Value;

                    // Both cells must hold values. If either is null, iAssetKey stays IntDefault
                    // and the LoadAsset call below is skipped.
                    if (objSelectedRemovableAssetID != null && objSelectedAssetKey != null)
                    {
                        string sSelectedRemovableAssetID = Converter.CastToString(objSelectedRemovableAssetID);
                        iAssetKey = Converter.CastToInt(objSelectedAssetKey);

                        string sOldRemovableAssetID = NullDefault.StringDefault;
                        object objOldRemovableAssetID = GetStateValue(m_SVSelectedAssetId);
                        if (objOldRemovableAssetID != null)
                        {
                            sOldRemovableAssetID = Converter.CastToString(objOldRemovableAssetID);
                        }
                        // The picked ID is stored as the current selection. OnTextChangeAssetID
                        // then sees the same ID, treats it as no change and does not clear or
                        // revalidate it.
                        SaveStateValue(m_SVSelectedAssetId, sSelectedRemovableAssetID);

                        IAsset objAsset = (IAsset)CompList.GetByID(m_ASSET);
                        if (objAsset != null)
                        {
                            // The picked ID is put on the Asset component before page validation
                            // and loading.
                            objAsset.ID = sSelectedRemovableAssetID;
                        }
                        // When page validation fails, focus goes back to the control that raised
                        // the event and the method returns at once, so neither the pump nor the
                        // asset is loaded.
                        if (!ValidatePageControls())
                        {
                            res += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                            return res;
                        }

                        // The pump is loaded with the picked key and its address, position and
                        // installed date are shown.
                        res += SetRemovableAssetInformation(iAssetKey);
                    }
                }
                else
                {
                    //Get sAssetID from Applet & populate the form controls
                    // Setting the form control Asset ID
                    string sAssetID = NullDefault.StringDefault;
                    // When nothing was picked, the displayed asset details are blanked only if the
                    // Asset ID box is empty. Otherwise the form is left as it was.
                    res += GetFormControlValue(m_AssetID, ref sAssetID);
                    if (res.IsSuccess && sAssetID == NullDefault.StringDefault)
                    {
                        res += ClearAssetInformation();
                    }
                }

                // The Asset is reloaded by key and the expire controls are refreshed, but only
                // when a key came from the grid.
                if (res.IsSuccess && iAssetKey != NullDefault.IntDefault)
                {
                    res += LoadAsset(iAssetKey);
                }

            }
            return res;
        }

        public Result OnClickSave()
        {
            Result res = Result.Success;
            // Nothing is removed unless the page validation passes.
            if (ValidatePageControls())
            {
                res += RemoveAsset();
                if (res.IsSuccess)
                {
                    // IsClean is set only after RemoveAsset succeeded.
                    IsClean = true;
                }
            }
            return res;
        }

        /// <summary>
        /// Ticks the zero-reading box and writes "0" into the reading. Together these satisfy
        /// ValidateZeroReading.
        /// </summary>
        public Result OnClickSetZeroReading()
        {
            Result res = Result.Success;
            res += SetControlAttribute(m_chkZeroReading, "checked", true);
            res += SetControlValueContaining(m_Reading, "0");
            return res;
        }

        public Result OnTextChangeAssetID()
        {
            Result res = Result.Success;

            // While the picker is open, the ID change comes from the child applet and is not
            // validated here.
            if ((bool)GetStateValue("InPopup"))
            {
                //Operation from Child Applet, - No need to validate AssetID
                return res;
            }

            string sAssetID = NullDefault.StringDefault;
            string sOldAssetID = NullDefault.StringDefault;
            IAsset objAsset = (IAsset)CompList.GetByID(m_ASSET);
            if (objAsset != null)
            {
                // The ID is taken from the Asset component rather than from the form control, and
                // it is normalised the same way as in InitView(int).
                sAssetID = objAsset.ID.ToUpper().Trim();
                object objStoredAssetID = GetStateValue(m_SVSelectedAssetId);
                if (objStoredAssetID != null)
                {
                    sOldAssetID = Converter.CastToString(objStoredAssetID);
                }

                // Removing duplicate validation while tab operation in firefox
                if (!sAssetID.Equals(sOldAssetID))
                {
                    // This work runs only when the ID changed. For example, with "P1" stored,
                    // typing " p1 " normalises to "P1" and nothing happens. Typing "P2" clears the
                    // displayed details, stores "P2" and validates it.
                    res += ClearAssetInformation();
                    SaveStateValue(m_SVSelectedAssetId, sAssetID);

                    // An empty ID clears the Asset component instead of validating it.
                    if (sAssetID != NullDefault.StringDefault)
                    {
                        bool bValidAssetID;
                        // check do we have water pump information of the particular section unit id.
                        res += ValidateRemovableAssetID(out bValidAssetID);
                        // When the result is successful but bValidAssetID is false, a message was
                        // already attached to the Asset ID control and nothing is loaded.
                        if (res.IsSuccess)
                        {
                            if (bValidAssetID)
                            {
                                // Uses the AssetKey that is on the Asset after
                                // ValidateRemovableAssetID loaded it by ID and type. The pump
                                // fields are filled first, and then the expire controls from the
                                // Asset.
                                res += SetRemovableAssetInformation(objAsset.AssetKey);
                                res += SetAssetInformation(objAsset);
                            }
                        }
                        else
                            res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Operation failed while calling ValidateRemovableAssetID() in OnTextChangeAssetId().");
                    }
                    else
                    {
                        // Resets the Asset component so that no earlier asset's data stays behind
                        // an empty ID.
                        res += objAsset.Clear();
                    }
                }
            }
            else
            {
                // Raised when CompList holds no Asset under its key.
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Unable to load Asset Object from Complist in OnTextChangeAssetId(). ");
            }

            return res;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Displays an OK Message Box with localized resource string based on the parameters passed.
        /// </summary>
        /// <param name="p_strMsgID"></param>
        /// <param name="p_strControlID"></param>
        /// <returns></returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            // Loads the localized text for p_strMsgID. An empty control ID shows the text in an
            // error message box. Any other control ID attaches it as a validation message to that
            // control.
            Result res = Result.Success;
            string strMessage = NullDefault.StringDefault;

            res += ServerApplication.Strings.LoadLocalString(ref strMessage, this, p_strMsgID);

            if (res.IsSuccess)
            {
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.ERROR);
                }
                else
                {
                    res += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, strMessage));
                }

                // A failure from either display call gets FAILEDOperation added on top of the
                // underlying error.
                if (!res.IsSuccess)
                {
                    res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Display Message failed. in DisplayMessage().");
                }
            }
            else
            {
                // Raised when the resource string could not be loaded, in which case nothing is
                // shown.
                res += new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");
            }

            return res;
        }

        /// <summary>
        /// To get control value of type DateTime
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dtControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            // Reads through GetControlValue with the decorated name. When no value comes back, it
            // falls back to the EditBox text, and when there is neither a value nor an EditBox it
            // adds NOCONTROLFound. Empty text leaves the caller's value, usually DateTimeDefault,
            // untouched.
            Result res = Result.Success;
            
            object objControlValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    // Convert.ToDateTime throws FormatException on text it cannot parse, and a
                    // Result is not returned in that case.
                    p_dtControlValue = Convert.ToDateTime(objControlValue);                    
                }
            }
            else
            {
                EditBox controlObj = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (controlObj != null)
                {
                    if (!string.IsNullOrEmpty(controlObj.Text)) p_dtControlValue = Convert.ToDateTime(controlObj.Text);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }
            return res;
        }

        /// <summary>
        /// To get the control value of type string
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_strControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            // Unlike the other overloads, the first read uses GetControlValueContaining with the
            // undecorated name. An empty non-null value leaves the caller's string as it was,
            // while the EditBox fallback copies its text even when that text is empty.
            Result res = Result.Success;
            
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
                EditBox controlObj = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (controlObj != null)
                {
                    p_strControlValue = controlObj.Text;
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value in  GetFormControlValue().");
                }
            }
            return res;
        }

        /// <summary>
        /// To get the control value of type bool
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_bControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            // There is no EditBox fallback here, so a null value is reported as NOCONTROLFound at
            // once. Non-empty text goes through Converter.StringToBoolean.
            Result res = Result.Success;
            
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
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
            }
            return res;
        }

        /// <summary>
        /// To get the control value of type double
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dbControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref double p_dbControlValue)
        {
            // Works the same way as the DateTime overload, except that the fallback converts the
            // EditBox text with CastToDouble without first checking it for emptiness.
            Result res = Result.Success;
            
            object objControlValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(objControlValue);
                }
            }
            else
            {
                EditBox controlObj = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (controlObj != null)
                {
                    p_dbControlValue = Converter.CastToDouble(controlObj.Text);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
                }
            }
            return res;
        }

        /// <summary>
        /// Get the Controls in the page of the applet
        /// Setting the bind property of the controls.
        /// </summary>
        /// <returns></returns>
        private Result GetConrolsAndSetBindProperty()
        {
            // Binds the four pump edit boxes to WaterPump properties under the pump moniker. Each
            // result is added separately, so one missing control adds NOCONTROLFound but the
            // remaining bindings are still attempted.
            Result res = Result.Success;
            string sBindProperty = NullDefault.StringDefault;

            //SERVICE_STATUS
            sBindProperty = "WaterPump.ServiceStatus.Code";
            res += SetBindPropertyForEditBox(m_ServiceStatus, sBindProperty, m_WATERPUMPMoniker);

            //POSITION
            sBindProperty = "WaterPump.Position";
            res += SetBindPropertyForEditBox(m_Position, sBindProperty, m_WATERPUMPMoniker);

            //INSTALLED_DATE
            sBindProperty = "WaterPump.InstalledDate";
            res += SetBindPropertyForEditBox(m_InstalledDate, sBindProperty, m_WATERPUMPMoniker);

            //USAGE
            sBindProperty = "WaterPump.TotalUsage";
            res += SetBindPropertyForEditBox(m_Reading, sBindProperty, m_WATERPUMPMoniker);

            return res;
        }

        private Result RemoveAsset()
        {
            // Reads the removal date, validates all input, then stamps the date on the pump and
            // removes it. Validation that fails without an error leaves the Result successful but
            // saves nothing, since the messages are already shown.
            Result res = Result.Success;
            
            DateTime dtRemovalDate = NullDefault.DateTimeDefault;
            res += GetFormControlValue(m_RemovalDate, ref dtRemovalDate);
            if (res.IsSuccess)
            {
                bool bValid = false;
                res += ValidateUserInput(out bValid);
                if (res.IsSuccess)
                {
                    if (bValid)
                    {
                        IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
                        if (objWaterPump != null)
                        {
                            // The removal date is used both as the pump's UsageDate and as the
                            // argument to RemoveAsset.
                            objWaterPump.UsageDate = dtRemovalDate;
                            // The expire fields are copied onto the pump before RemoveAsset, so
                            // the removal call sees them.
                            res += GetExpireValuesFromControls(objWaterPump);
                            if (res.IsSuccess)
                            {
                                res += objWaterPump.RemoveAsset(dtRemovalDate);
                            }
                            if (res.IsSuccess)
                            {
                                // An empty control ID makes this a message box rather than a field
                                // message. After it, the form is cleared but the service status is
                                // kept, because false is passed.
                                res += DisplayMessage("RemoveSuccess", NullDefault.StringDefault);
                                res += ClearControlValues(false);
                                res += Page.AddCommand(new CmdSetFocus(m_AssetID));
                            }
                        }
                        else
                        {
                            res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Unable to load WaterPump Object from Complist in RemoveAsset().");
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Sets the bind property for edit box in a page.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns></returns>
        private Result SetBindPropertyForEditBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            // Looks up the control by the bare ID. A control that is missing or is not an EditBox
            // reports NOCONTROLFound.
            Result res = Result.Success;
            EditBox objControl = FindControl(p_strControlId) as EditBox;
            if (objControl != null)
            {
                objControl.Bind = p_strBindProperty;
                objControl.Moniker = p_strMoniker;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }
            return res;
        }

        /// <summary>
        /// Sets the bind property for CheckBox in a page.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns></returns>
        private Result SetBindPropertyForCheckBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            // Works like SetBindPropertyForEditBox but requires a CheckBox.
            Result res = Result.Success;
            CheckBox objControl = FindControl(p_strControlId) as CheckBox;
            if (objControl != null)
            {
                objControl.Bind = p_strBindProperty;
                objControl.Moniker = p_strMoniker;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForCheckBox().");
            }
            return res;
        }

        /// <summary>
        /// Sets initial values for the controls
        /// </summary>
        /// <returns></returns>
        private Result SetInitialValues()
        {
            // Defaults the removal date to the current moment, formatted as SysConfig's short date
            // and short time joined by a space. The text is set directly on the EditBox when it
            // can be found, and otherwise through SetControlValueContaining.
            Result res = Result.Success;

            DateTime dtNow = DateTime.Now;
            // Setting the Removed Date by default to the UI
            string strDateTime = ServerApplication.SysConfig.FormatToShortDateString(dtNow) + " " + ServerApplication.SysConfig.FormatToShortTimeString(dtNow);
            EditBox editControlRemovedDate = FindControl(GetDecoratedName(m_RemovalDate)) as EditBox;
            if (editControlRemovedDate != null)
            {
                editControlRemovedDate.Text = strDateTime;
            }
            else
            {
                res += SetControlValueContaining(m_RemovalDate, strDateTime);
            }

            // Setting the form control Address By default
            IWaterPump WaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
            // The address is filled only when the pump is already loaded, for example after
            // InitView(int) loaded it by key.
            if (WaterPump.IsLoaded)
            {
                string strAddress = NullDefault.StringDefault;
                res += WaterPump.Address.AsString(ref strAddress);
                res += SetControlValue(m_Address, strAddress);
            }

            return res;
        }

        /// <summary>
        /// Sets the values in the form upon selecting water pump.
        /// </summary>
        /// <param name="p_iAssetKey"></param>
        /// <returns></returns>
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            // Loads the pump for the given key and shows its address, position and installed date.
            // A load that finds no row is turned into a NODATAFound error.
            Result res = Result.Success;
            IWaterPump objWaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
            if (objWaterPump != null)
            {
                // The service status code is captured before LoadByKey and written back afterward.
                // The value held before the reload therefore replaces whatever the load put there.
                string strStatus = objWaterPump.ServiceStatus.Code;

                objWaterPump.AssetKey = p_iAssetKey;
                res += objWaterPump.LoadByKey();
                if (res.IsSuccess)
                {
                    if (!res.IsNoDataFound)
                    {
                        string sAddress = NullDefault.StringDefault;
                        res += objWaterPump.Address.AsString(ref sAddress);
                        res += SetControlValue(m_Address, sAddress);
                        res += SetControlValueContaining(m_Position, objWaterPump.Position);
                        // The installed date shown here is the value ValidateRemovalDate later
                        // reads back and compares the removal date against.
                        res += SetControlValueContaining(m_InstalledDate, objWaterPump.InstalledDate);

                        objWaterPump.ServiceStatus.Code = strStatus;
                    }
                    else
                        res += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No data found against" + objWaterPump.AssetKey + " in SetRemovableAssetInformation().");
                }
                else
                    res += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Failed while loading Water Pump object in SetRemovableAssetInformation()");
            }
            else
                res += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "WaterPump New Object is not Created in SetRemovableAssetInformation().");

            return res;
        }

        /// <summary>
        /// Clearing the asset information.
        /// </summary>
        /// <returns></returns>
        private Result ClearAssetInformation()
        {
            // Blanks only the pump details and the expire group, unticking the box and disabling
            // the empty fields. The Asset ID, reading and removal date are left as they are.
            Result res = Result.Success;
            res += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            res += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            res += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);

            res += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
            res += SetExpireAssetControlValues(false, NullDefault.StringDefault, NullDefault.DateTimeDefault);

            return res;
        }

        /// <summary>
        /// Clears Control values for the given params
        /// </summary>
        /// <param name="p_bClear"></param>
        /// <returns></returns>
        private Result ClearControlValues(bool p_bClear)
        {
            // Clears every field and the reading. The components are reset only if those control
            // writes succeeded, and p_bClear decides whether the service status is blanked too.
            Result res = Result.Success;
            res += SetControlValueContaining(m_AssetID, NullDefault.StringDefault);
            res += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            res += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            res += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
            res += SetControlValueContaining(m_Reading, 0);
            res += SetControlAttribute(m_chkZeroReading, "checked", false);
            
            if (res.IsSuccess)
            {
                res += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
                
                IWaterPump WaterPump = CompList.GetByID(m_WATERPUMP) as IWaterPump;
                if (WaterPump != null)
                {
                    res += WaterPump.Clear();
                }

                IAsset Asset = CompList.GetByID(m_ASSET) as IAsset;
                if (Asset != null)
                {
                    res += Asset.Clear();
                }
            }
            
            if (p_bClear)
            {
                res += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
            }
            
            if (res.IsSuccess)
            {
                // The removal date and address are filled again, so the cleared form is ready for
                // the next pump.
                res += SetInitialValues();
            }

            // The stored ID is reset in every case, so the next typed ID always counts as a
            // change.
            SaveStateValue(m_SVSelectedAssetId, NullDefault.StringDefault);

            return res;

        }

        /// <summary>
        /// Validates the removed asset ID
        /// </summary>
        /// <param name="p_bValidAssetID"></param>
        /// <returns></returns>
        private Result ValidateRemovableAssetID(out bool p_bValidAssetID)
        {
            // Validates the ID that is already on the Asset component. The out value is assigned
            // at the end on every path and stays false unless the asset was found with an address
            // key greater than 1.
            Result res = Result.Success;
            bool bValidAssetID = false;

            IAsset Asset = CompList.GetByID(m_ASSET) as IAsset;
            if (Asset != null)
            {
                // The type is set before LoadAssetByIDandType, so the lookup matches both the ID
                // and this type.
                Asset.AssetType.AssetType = m_AssetType;

                res += Asset.LoadAssetByIDandType();
                if (res.IsSuccess)
                {
                    // When the asset is found but its AddressKey is not above 1, it is reported as
                    // not installed. When it is not found at all, the ID is reported as invalid.
                    // Both messages attach to the Asset ID control and leave the Result
                    // successful.
                    if (!res.IsNoDataFound)
                    {
                        //asset present
                        if (Asset.Address.AddressKey > 1)
                        {
                            bValidAssetID = true;
                        }
                        else
                        {
                            res += DisplayMessage("NotInstalledAsset", m_AssetID);
                        }
                    }
                    else
                    {
                        res += DisplayMessage("InvalidAssetId", m_AssetID);
                    }
                }
                else
                    res += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Load Failed for particular AssetType ValidatesRemovedAssetUnitId()");
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while reading from Complist in ValidatesRemovedAssetUnitId().");
            }

            p_bValidAssetID = bValidAssetID;
            return res;
        }

        /// <summary>
        /// To validate the user input.
        /// </summary>
        /// <param name="p_bValid"></param>
        /// <returns></returns>
        private Result ValidateUserInput(out bool p_bValid)
        {
            // bValid starts true and is ANDed with each check. A later check runs only while the
            // Result is still successful, so load failures stop the chain. A check that merely
            // fails does not stop it, so every message is shown together. For example, a valid
            // pump with a removal date before installation and an unticked zero reading shows two
            // messages, and bValid ends false.
            Result res = Result.Success;
            bool bValid = true;
            bool bValidated = false;

            res += ValidateRemovableAssetID(out bValidated);
            bValid &= bValidated;

            if (res.IsSuccess)
            {
                res += ValidateRemovalDate(out bValidated);
                bValid &= bValidated;
            }
            if (res.IsSuccess)
            {
                res += ValidateZeroReading(out bValidated);
                bValid &= bValidated;
            }

            if (res.IsSuccess)
            {
                bool isCheckedExpire = false;
                // The expire date is checked only when the Expire check box is ticked.
                res += GetFormControlValue(m_EXPIREASSETCheckBox, ref isCheckedExpire);
                if (res.IsSuccess)
                {
                    if (isCheckedExpire)
                    {
                        res += ValidateExpireDate(out bValidated);
                        bValid &= bValidated;
                    }
                }
            }

            p_bValid = bValid;
            return res;
        }

        /// <summary>
        /// Validate the given expire date against the Asset removed date on form.
        /// </summary>
        /// <param name="bValid">out true|false</param>
        /// <returns></returns>
        private Result ValidateExpireDate(out bool bValid)
        {
            // Compares date parts only, so an expire date on the same calendar day as the removal,
            // at any time, is valid. An earlier day attaches InvalidExpireDate to the expire date
            // field.
            Result res = Result.Success;
            bValid = false;

            DateTime dteExpiredDate = NullDefault.DateTimeDefault;
            DateTime dteRemovalDate = NullDefault.DateTimeDefault;

            res += GetFormControlValue(m_RemovalDate, ref dteRemovalDate);
            // Both reads are added before the check, so a failure in either skips the comparison
            // and bValid stays false.
            res += GetFormControlValue(m_EXPIREDDATEEditBox, ref dteExpiredDate);

            if (res.IsSuccess)
            {
                if (dteExpiredDate.Date.CompareTo(dteRemovalDate.Date) >= 0)
                {
                    //Expired date on or after the date selected on removal form 
                    bValid = true;
                }
                else
                {
                    bValid = false;
                    res += DisplayMessage("InvalidExpireDate", m_EXPIREDDATEEditBox);
                }
            }

            return res;
        }

        /// <summary>
        /// To validate the Removal date.
        /// </summary>
        /// <param name="p_bValidRemovalDate"></param>
        /// <returns></returns>
        private Result ValidateRemovalDate(out bool p_bValidRemovalDate)
        {
            // Requires the removal moment to be strictly later than the installed date, time of
            // day included. DateTime.CompareTo returns 1 only when the removal date is later, so
            // an equal value fails and InvalidRemovedate is attached to the removal date field.
            Result res = Result.Success;
            bool bValidRemovalDate = false;
            
            DateTime dtInstalledDate = NullDefault.DateTimeDefault;
            DateTime dtRemovalDate = NullDefault.DateTimeDefault;
            
            res += GetFormControlValue(m_RemovalDate, ref dtRemovalDate);
            if(res.IsSuccess)
            {
                // The installed date is read only after the removal date was read successfully. An
                // empty installed field leaves DateTimeDefault in place for the comparison.
                res += GetFormControlValue(m_InstalledDate, ref dtInstalledDate);
                if (res.IsSuccess)
                {
                    
                    int bValidRemoveDate = dtRemovalDate.CompareTo(dtInstalledDate);
                    if (bValidRemoveDate == 1)
                    {
                        bValidRemovalDate = true;
                    }
                    else
                    {
                        res += DisplayMessage("InvalidRemovedate", m_RemovalDate);
                    }
                }
            }

            p_bValidRemovalDate = bValidRemovalDate;
            return res;
        }

        /// <summary>
        /// Validates the User input Zero reading.
        /// </summary>
        /// <param name="p_bValidZeroReading"></param>
        /// <returns></returns>
        private Result ValidateZeroReading(out bool p_bValidZeroReading)
        {
            // A reading passes when the zero-reading box is ticked or the value is non-zero. For
            // example, 0 unticked shows SetZeroReading on the reading field, 0 ticked passes, and
            // 12.5 passes either way.
            Result res = Result.Success;
            bool bValidZeroReading = false;

            bool bCheckZeroReading = NullDefault.BoolDefault;
            res += GetFormControlValue(m_chkZeroReading, ref bCheckZeroReading);
  
            if (res.IsSuccess)
            {
                double dbReading = NullDefault.DoubleDefault;
                res += GetFormControlValue(m_Reading, ref dbReading);

                if(res.IsSuccess)
                {
                    if (bCheckZeroReading || dbReading != 0)
                    {
                        bValidZeroReading = true;
                    }
                    else
                    {
                        res += DisplayMessage("SetZeroReading", m_Reading);
                    }
                }
            }

            p_bValidZeroReading = bValidZeroReading;
            return res;
        }

        /// <summary>
        /// Setting the values when the expire asset check box is clicked.
        /// </summary>
        /// <returns></returns>
        public Result OnCheckChangeExpireAsset()
        {
            // When the box is ticked and the Asset has neither an expirer nor an expire date, the
            // current user and the form's removal date become the defaults. Otherwise the Asset's
            // stored values are shown, even if only one of them is set. When the box is unticked,
            // the group is disabled and blanked.
            Result res = Result.Success;

            bool bIsCheckedExpire = NullDefault.BoolDefault;
            string strExpiredBy = NullDefault.StringDefault;
            DateTime dteExpiredDate = NullDefault.DateTimeDefault;

            res += GetFormControlValue(m_EXPIREASSETCheckBox, ref bIsCheckedExpire);
            if (res.IsSuccess)
            {
                if (bIsCheckedExpire)
                {
                    IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;
                    if (objAsset != null)
                    {
                        if (objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault)
                            && objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) == 0)
                        {
                            // This default uses the logged-in user's employee ID and the removal
                            // date currently on the form.
                            strExpiredBy = CurrentUser.Employee.EmployeeID;
                            res += GetFormControlValue(m_RemovalDate, ref dteExpiredDate);
                        }
                        else
                        {
                            strExpiredBy = objAsset.ExpiredBy.EmployeeID;
                            dteExpiredDate = objAsset.ExpireDate;
                        }
                    }
                    else
                    {
                        res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }
            }

            if (res.IsSuccess)
            {
                // Runs for both ticked and unticked states, so the enabled and Required flags
                // always follow the box.
                res += SetExpireAssetControlValues(bIsCheckedExpire, strExpiredBy, dteExpiredDate);
            }
            
            return res;
        }

        /// <summary>
        /// Handler to launch the employee search window
        /// </summary>
        /// <returns></returns>
        public Result OnClickExpiredBy()
        {
            Result res = Result.Success;

            string sEmployee = NullDefault.StringDefault;
            res += GetFormControlValue(m_EXPIREDBYEditBox, ref sEmployee);
            if (res.IsSuccess)
            {
                // Opens the generic Employee search keyed on Employee.EmployeeID. OnCloseExpiredBy
                // receives the choice.
                res += OpenGenericSearchWindow(new EventDelegate(OnCloseExpiredBy), true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }
            return res;
        }

        /// <summary>
        /// Handler to OnCloseEmployeeSearch done from Generic Search closure
        /// </summary>
        /// <param name="p_objEmployee"></param>
        /// <returns></returns>
        public Result OnCloseExpiredBy(params object[] p_objEmployee)
        {
            Result res = Result.Success;
            // Only a GridState argument is used, and its SelectedKey fills the Expired By field.
            // Any other close leaves the field unchanged.
            if (p_objEmployee != null && p_objEmployee.Length > 0 && p_objEmployee[0] is GridState)
            {
                res += SetControlValue(m_EXPIREDBYEditBox, ((GridState)p_objEmployee[0]).SelectedKey);
            }
            return res;
        }

        /// <summary>
        /// Reads both expire fields whether or not the box is ticked and writes them onto the
        /// pump's Asset. It then copies them onto the pump's own ExpireDate and ExpiredBy, so both
        /// objects carry the same values.
        /// </summary>
        private Result GetExpireValuesFromControls(IWaterPump p_objWaterPump)
        {
            Result res = Result.Success;

            string sExpiredBy = NullDefault.StringDefault;
            DateTime dtExpiredDate = NullDefault.DateTimeDefault;

            res += GetFormControlValue(m_EXPIREDBYEditBox, ref sExpiredBy);
            res += GetFormControlValue(m_EXPIREDDATEEditBox, ref dtExpiredDate);

            if (res.IsSuccess)
            {
                p_objWaterPump.Asset.ExpiredBy.EmployeeID = sExpiredBy;
                p_objWaterPump.Asset.ExpireDate = dtExpiredDate;
            }

            if (res.IsSuccess)
            {
                // The copy runs only after both reads and the Asset update succeeded, which keeps
                // the pump and its Asset in step.
                p_objWaterPump.ExpireDate = p_objWaterPump.Asset.ExpireDate;
                res += p_objWaterPump.ExpiredBy.CopyFrom(p_objWaterPump.Asset.ExpiredBy);
            }

            return res;
        }

        private Result LoadAsset(int p_iAssetKey)
        {
            // Loads the Asset by key and, on success, refreshes the expire controls from it.
            Result res = Result.Success;
            IAsset Asset = CompList.GetByID(m_ASSET) as IAsset;

            if (Asset != null)
            {
                Asset.AssetKey = p_iAssetKey;

                res += Asset.LoadByKey();

                if (res.IsSuccess)
                {
                    res += SetAssetInformation(Asset);
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Unable to load Asset object from Complist in LoadAsset(). ");
            }
            return res;
        }

        private Result SetExpireAssetControlValues(bool p_bEnable, string p_sExpiredBy, DateTime p_dExpiredDate)
        {
            // The enabled and Required flags follow the same value, so both fields are editable
            // and mandatory only while expiry is on. A DateTimeDefault date is shown as empty, and
            // any other date as ToShortDateString in the current culture.
            Result res = Result.Success;

            res += SetControlAttribute(m_EXPIREDBYEditBox, "enabled", p_bEnable);
            res += SetControlAttribute(m_EXPIREDBYEditBox, "Required", p_bEnable);
            res += SetControlValue(m_EXPIREDBYEditBox, p_sExpiredBy);

            res += SetControlAttribute(m_EXPIREDDATEEditBox, "enabled", p_bEnable);
            res += SetControlAttribute(m_EXPIREDDATEEditBox, "Required", p_bEnable);
            res += SetControlValue(m_EXPIREDDATEEditBox, (p_dExpiredDate == NullDefault.DateTimeDefault ? NullDefault.StringDefault : p_dExpiredDate.ToShortDateString()));
                       
            return res;
        }

        private Result SetAssetInformation(IAsset p_objAsset)
        {
            Result res = Result.Success;

            bool bIsCheckedExpire = NullDefault.BoolDefault;
            string strExpiredBy = NullDefault.StringDefault;
            DateTime dteExpiredDate = NullDefault.DateTimeDefault;

            // The expire box is ticked only when the Asset has both a non-blank expirer ID and a
            // non-default expire date. When either is missing, the box is unticked and the fields
            // are blanked and disabled.
            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
            {
                if (p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) != 0)
                {
                    bIsCheckedExpire = true;
                    strExpiredBy = p_objAsset.ExpiredBy.EmployeeID;
                    dteExpiredDate = p_objAsset.ExpireDate;
                }
            }

            // The box's value is set first, and the dependent fields are updated only if that
            // write succeeded.
            res += SetControlValue(m_EXPIREASSETCheckBox, bIsCheckedExpire);

            if (res.IsSuccess)
            {
                res += SetExpireAssetControlValues(bIsCheckedExpire, strExpiredBy, dteExpiredDate);
            }

            return res;
        }

        #endregion
    }
}
