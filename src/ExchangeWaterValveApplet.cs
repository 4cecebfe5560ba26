using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Business;
using Welririx.Resources;

namespace Welririx.AssetManagement.Water
{

    /// <summary>
    /// ExchangeWaterValveApplet is an applet class which will inherits the VisualApplet Class. 
    /// The ExchangeWaterValveApplet enables user to exchange installed water valve with 
    /// uninstalled one.
    /// </summary> 
    public class ExchangeWaterValveApplet : VisualApplet
    {
        //Constants used to identify the Complist items
        private const string m_BIND_INSTALLABLEASSET = "BindedInstallableWaterValve";
        /// <summary>
        /// These component IDs must match the first part of the bind paths set in
        /// GetControlsAndSetBindProperty.
        /// </summary>
        private const string m_BIND_REMOVABLEASSET = "BindedRemovableWaterValve";
        private const string m_INSTALLABLEASSET = "InstallableAsset";
        private const string m_REMOVABLEASSET = "RemovableAsset";

        //Moniker used in functions
        private const string m_WATERVALVEMoniker = "Welririx.AssetManagement.Water.WaterValve";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ASSETIDMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";

        // ExchangeWaterValveApplet PagePath
        private const string m_EXCHANGEASSETPAGEURL = "/WaterValve/ExchangeWaterValve.aspx";

        // State variable names
        private const string m_SVSelectedRemovableAssetId = "SelectedRemovableAssetId";
        /// <summary>
        /// These state values hold the last upper-cased, trimmed ID seen by each text-change
        /// handler, and they are used to detect a real change.
        /// </summary>
        private const string m_SVSelectedInstallableAssetId = "SelectedInstallableAssetId";

        //Asset type of Water Valve
        private const int m_AssetType = 46;

        //Information container used in function
        private const string m_InstallableAssetReading = "ebInstallableAssetReading";
        /// <summary>
        /// These names must match the control IDs on the exchange page.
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
        private const string m_EXPIREASSETCheckBox = "chkExpireAsset";
        private const string m_EXPIREDBYEditBox = "ebExpiredBy";
        private const string m_EXPIREDDATEEditBox = "ebExpiredDate";


        //Result codes specific to the applet
        public struct ResultCodesApplet
        {
            //UnExpected
            public const long NULLCompList = 0x00000000;	//"Null CompList"
            public const long NOMEMORYAllocation = 0x00000001;	//"No memory allocation"
            public const long FAILEDOperation = 0x00000002;	//"Failed Operation"
            public const long NOCONTROLFound = 0x00000003;  //"No controls found"
            public const long UNABLEToReadResource = 0x00000004; //"Unable to read resource"
            public const long NODATAFound = 0x00000005; //"No Data Found"
            public const long FAILEDLoad = 0x00000006; //"Failed Load"
        }

        /// <summary>
        /// Protected member read only provides the App Path for Customized Pages.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                // The page path is relative to PagePath and shared by InitView and the popup
                // opened from InitView(int).
                return PagePath + m_EXCHANGEASSETPAGEURL;
            }
        }

        // Constructor
        public ExchangeWaterValveApplet() : base()
        {
            
        }

        /// <summary>
        /// This function clears state variables.
        /// </summary>
        /// <returns>
        /// void
        /// </returns>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            // "InPopup" is removed along with the selected IDs. SetDefaultValues must store it
            // again before a text-change handler reads it.
            ClearStateValue(m_SVSelectedRemovableAssetId);
            ClearStateValue(m_SVSelectedInstallableAssetId);
            ClearStateValue("InPopup");
        }

        /// <summary>
        /// This function sets the default configuration of the applet (as per constructor)
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para> 
        /// </returns>
        protected override Result SetDefaultValues()
        {
            Result lobjResult = Result.Success;
            lobjResult += base.SetDefaultValues();
            if (lobjResult.IsSuccess)
            {
                // Validation runs on submit, so ValidatePageControls in the handlers checks the
                // whole page.
                PageValidationMode = PageValidationMode.Submit;
                // Handlers cast this state value to bool, so it must exist before any text-change
                // event.
                SaveStateValue("InPopup", false);
                //create new component of removable asset
                IAsset lobjAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;
                if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
                {
                    CompList.Add(lobjAsset, m_REMOVABLEASSET);
                }

                //create new component of installable asset
                lobjAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;
                if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
                {
                    CompList.Add(lobjAsset, m_INSTALLABLEASSET);
                }
                IWaterValve lobjWaterValve = NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve;
                if (lobjWaterValve != null)
                {
                    CompList.Add(lobjWaterValve, m_BIND_INSTALLABLEASSET);
                }
                lobjWaterValve = NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve;
                if (lobjWaterValve != null)
                {
                    CompList.Add(lobjWaterValve, m_BIND_REMOVABLEASSET);
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// This method initializes "View" page.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public override Result InitView()
        {
            Result lobjResult = Result.Success;
            lobjResult += SetViewPage(PageUrl);
            return lobjResult;
        }

        /// <summary>
        /// Overloaded Function:- 
        /// This method initializes "View" page.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result InitView(int assetKey)
        {
            Result lobjResult = Result.Success;
            IAsset lobjAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            // This entry point expects SetDefaultValues to have registered the RemovableAsset and
            // BindedRemovableWaterValve components.
            lobjAsset.AssetKey = assetKey;
            lobjResult += lobjAsset.LoadByKey();
            if (lobjResult.IsSuccess && !lobjResult.IsNoDataFound)
            {
                // The ID is stored in the same upper-cased, trimmed form that
                // OnTextChangeRemovableAssetId compares against. The first text-change event
                // therefore does not clear the preloaded valve.
                string lstrAssetId = lobjAsset.ID.ToUpper().Trim();
                SaveStateValue(m_SVSelectedRemovableAssetId, lstrAssetId);
                IWaterValve lobjWaterValve = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterValve;
                lobjWaterValve.AssetKey = assetKey;
                lobjResult += lobjWaterValve.LoadByKey();
                if (lobjResult.IsSuccess && !lobjResult.IsNoDataFound)
                {
                    // The window is opened only when both the asset and its valve exist for the
                    // key.
                    lobjResult += OpenWindow(PageUrl, 1000, 636);
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// This function performs the initial setup logic that runs on the first PostBack
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        protected override Result InitialLoad()
        {
            Result lobjResult = Result.Success;
            lobjResult += base.InitialLoad();
            if (lobjResult.IsSuccess)
            {

                lobjResult += SetViewTabTitle("Exchange Valve");
                // The controls are bound before the initial values are set, and those values are
                // set only when every bound control was found.
                lobjResult += GetControlsAndSetBindProperty();
                if (lobjResult.IsSuccess)
                {
                    lobjResult += SetInitialValues();
                }

            }
            return lobjResult;
        }
        /// <summary>
        /// OnClickClear:- This method will be used to clear all the previous enterd values.
        /// Same will be achieved by clicking on CLEAR button
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickClear()
        {
            Result lobjResult = Result.Success;
            lobjResult += ClearControlValues(true);
            return lobjResult;
        }

        /// <summary>
        /// OnClickClose:- This method will close the page.
        /// Same will be achieved by clicking on CLOSE button
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickClose()
        {
            Result lobjResult = Result.Success;
            //close current view
            lobjResult += CloseView(false);
            return lobjResult;
        }

        /// <summary>
        /// OnClickSave:- This method will be used to Save the enterd values.
        /// Same will be achieved by clicking on OK button
        /// Module may have more than one success flow, for successful completion.
        /// All these success flow will be handled by OnClickSave.
        /// On failure, an Error message is displayed to the user for the failed operation.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickSave()
        {
            Result lobjResult = Result.Success;
            // Nothing is validated or saved unless the page controls pass their own validation
            // first.
            if (ValidatePageControls())
            {
                bool lbValid;
                lobjResult += ValidateUserInput(out lbValid);
                if (lobjResult.IsSuccess)
                {
                    // When the input is invalid, the validators have already shown their messages,
                    // and success is returned without saving.
                    if (lbValid)
                    {
                        lobjResult += ExchangeAsset();
                        if (lobjResult.IsSuccess)
                        {
                            IsClean = true;
                        }
                        if (lobjResult.IsSuccess)
                        {
                            lobjResult += DisplayMessage("ExchangeSuccessful", NullDefault.StringDefault);
                            // After a successful exchange the form is reset without the full
                            // clear. The copy-information box and the service status fields keep
                            // their values, and focus moves to the exchange date for the next
                            // exchange.
                            lobjResult += ClearControlValues(false);
                            lobjResult += Page.AddCommand(new CmdSetFocus(m_ExchangeDate));
                        }
                        else if (lobjResult.Code == 1043999)
                        {
                            lobjResult = Result.Success;
                            lobjResult += DisplayMessage("CopyFail", NullDefault.StringDefault);
                        }
                        else
                        {
                            lobjResult += new Result(this,
                                ResultCodesApplet.FAILEDOperation,
                                ResultSeverity.Error,
                                "Error occurred while calling ExchangeAsset() from OnClickSave().");
                        }
                    }
                }
                else
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.FAILEDOperation,
                        ResultSeverity.Error,
                        "Error occurred while calling ValidateUserInput() from OnClickSave().");
                }
            }

            return lobjResult;
        }

        /// <summary>
        /// OnClickRemovableAssetPopup:- This method calls assetid control applet to search for available asset id's.
        /// Below actions are performed within this method
        /// 1. Sets the InPopup state variable to TRUE.
        /// 2. Gets enter RemovableAssetId from the form.
        /// 3. Makes a cross applet call to AssetConrol applet Sending the assetid,
        /// asset status and asset type as script arguments in the call.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickRemovableAssetPopup()
        {
            Result lobjResult = Result.Success;
            // This is set before the search opens, so the ID text change raised while the popup is
            // open is ignored.
            SaveStateValue("InPopup", true);
            string lstrAssetId = NullDefault.StringDefault;
            lobjResult += GetFormControlValue(m_RemovableAssetId, ref lstrAssetId);
            if (lobjResult.IsSuccess)
            {
                // The removable search lists only installed assets of m_AssetType, and the current
                // text is passed as the starting ID.
                lobjResult += CallChildApplet(m_ASSETIDMoniker,
                    new EventDelegate(OnRemovableAssetPopupClose),
                    lstrAssetId, "Installed", m_AssetType);
            }
            return lobjResult;
        }

        /// <summary>
        /// OnRemovableAssetPopupClose:- This method is called after asset Id control applet has been closed.
        /// Below actions are performed within this method
        /// 1. Sets the InPopup state variable to FALSE.
        /// 2. Save the state for selected asset id
        /// 3. Set data in appropiate fields
        /// </summary>
        /// <param name="p_SelectedAsset"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnRemovableAssetPopupClose(params object[] p_SelectedAsset)
        {
            Result lobjResult = Result.Success;
            // The flag is reset first, so text-change handling resumes however the popup was
            // closed.
            SaveStateValue("InPopup", false);
            if (p_SelectedAsset != null)
            {
                int liAssetKey = NullDefault.IntDefault;
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState lobjGridState = p_SelectedAsset[0] as GridState;
                    if (!object.ReferenceEquals(lobjGridState, (GridState)null))
                    {
                        // The grid state is expected to hold at least one selected row, and only
                        // the first row is used.
                        GridState.GridRow lobjGridRow = lobjGridState.SelectedRows[0];
                        object lobjAssetId = lobjGridRow.Cells["Asset.ID"].Value;
                        object lobjAssetKey = lobjGridRow.Cells["Asset.AssetKey"].Value;
                        if (lobjAssetId != null && lobjAssetKey != null)
                        {
                            string lstrAssetId = Converter.CastToString(lobjAssetId);
                            liAssetKey = Converter.CastToInt(lobjAssetKey);
                            // The chosen ID is stored before the asset is set, so the text-change
                            // handler that follows sees no change.
                            SaveStateValue(m_SVSelectedRemovableAssetId, lstrAssetId);
                            IAsset lobjAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                            if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
                            {
                                lobjAsset.ID = lstrAssetId;
                            }
                            // If the page fails validation, focus goes back to the control that
                            // raised the event, and the valve is not loaded.
                            if (!ValidatePageControls())
                            {
                                lobjResult += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return lobjResult;
                            }
                            lobjResult += SetRemovableAssetInformation(liAssetKey);
                        }
                    }
                }
                else
                {
                    string lstrRemovableAssetId = NullDefault.StringDefault;
                    lobjResult += GetFormControlValue(m_RemovableAssetId, ref lstrRemovableAssetId);
                    if (lstrRemovableAssetId.Equals(NullDefault.StringDefault))
                    {
                        lobjResult += ClearAssetInformation(false);
                    }
                }
                if (lobjResult.IsSuccess)
                {
                    // This loads the asset by liAssetKey to fill the expiry controls. liAssetKey
                    // keeps NullDefault.IntDefault when no row was used.
                    lobjResult += LoadAsset(liAssetKey);
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.FAILEDOperation,
                    ResultSeverity.Error,
                    "Failed to get reference while reading selected values in OnRemovableAssetPopupClose().");
            }
            return lobjResult;
        }

        /// <summary>
        /// OnClickInstallableAssetPopup:- This method calls assetid control applet to search for available asset id's.
        /// Below actions are performed within this method
        /// 1. Sets the InPopup state variable to TRUE.
        /// 2. Gets enter InstallableAssetId from the form.
        /// 3. Makes a cross applet call to AssetConrol applet Sending the assetid,
        /// asset status and asset type as script arguments in the call.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickInstallableAssetPopup()
        {
            Result lobjResult = Result.Success;
            SaveStateValue("InPopup", true);
            string lstrAssetId = NullDefault.StringDefault;
            lobjResult += GetFormControlValue(m_InstallableAssetId, ref lstrAssetId);
            if (lobjResult.IsSuccess)
            {
                // The installable search lists only uninstalled assets of m_AssetType.
                lobjResult += CallChildApplet(m_ASSETIDMoniker,
                        new EventDelegate(OnInstallableAssetPopupClose),
                        lstrAssetId, "UnInstalled", m_AssetType);
            }
            return lobjResult;
        }

        /// <summary>
        /// OnInstallableAssetPopupClose:- This method is called after asset Id control applet has been closed.
        /// Below actions are performed within this method
        /// 1. Sets the InPopup state variable to FALSE.
        /// 2. Save the state for selected asset id
        /// 3. Set data in appropiate fields
        /// </summary>
        /// <param name="p_SelectedAsset"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnInstallableAssetPopupClose(params object[] p_SelectedAsset)
        {
            Result lobjResult = Result.Success;
            SaveStateValue("InPopup", false);
            if (p_SelectedAsset != null)
            {
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState lobjGridState = p_SelectedAsset[0] as GridState;
                    if (!object.ReferenceEquals(lobjGridState, (GridState)null))
                    {
                        GridState.GridRow lobjGridRow = lobjGridState.SelectedRows[0];
                        object lobjAssetId = lobjGridRow.Cells["Asset.ID"].Value;
                        object lobjAssetKey = lobjGridRow.Cells["Asset.AssetKey"].Value;
                        if (lobjAssetId != null && lobjAssetKey != null)
                        {
                            string lstrAssetId = Converter.CastToString(lobjAssetId);
                            int liAssetKey = Converter.CastToInt(lobjAssetKey);
                            // The chosen ID is stored before the asset is set, so the following
                            // text-change event does not validate it again. Note that this path
                            // does not run the uninstalled and expiry checks.
                            SaveStateValue(m_SVSelectedInstallableAssetId, lstrAssetId);
                            IAsset lobjAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
                            if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
                            {
                                lobjAsset.ID = lstrAssetId;
                            }
                            if (!ValidatePageControls())
                            {
                                lobjResult += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return lobjResult;
                            }
                            // Only the reading is taken from the selected valve. The exchange date
                            // and service status stay as entered.
                            lobjResult += SetInstallableAssetInformation(liAssetKey);
                        }
                    }
                }
                else
                {
                    string lstrInstallableAssetId = NullDefault.StringDefault;
                    lobjResult += GetFormControlValue(m_InstallableAssetId, ref lstrInstallableAssetId);
                    if (lstrInstallableAssetId.Equals(NullDefault.StringDefault))
                    {
                        lobjResult += ClearAssetInformation(true);
                    }
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.FAILEDOperation,
                    ResultSeverity.Error,
                    "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// OnClickSetZeroReadingForInstallableAsset:- This method will be used to set Zero Reading.
        /// Same will be achieved by clicking on CheckBox Zero Reading
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickSetZeroReadingForInstallableAsset()
        {
            Result lobjResult = Result.Success;
            // The box is checked and the reading is set to "0" together, which is the one
            // combination in which ValidateZeroReading accepts zero.
            lobjResult += SetControlAttribute(m_InstallableAssetZeroReading, "checked", true);
            lobjResult += SetControlValueContaining(m_InstallableAssetReading, "0");
            return lobjResult;
        }

        /// <summary>
        /// 
        /// OnClickSetZeroReadingForRemovableAsset:- This method will be used to set Zero Reading.
        /// Same will be achieved by clicking on CheckBox Zero Reading
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickSetZeroReadingForRemovableAsset()
        {
            Result lobjResult = Result.Success;
            // The box is checked and the reading is set to "0" together, so a zero reading for the
            // removed valve passes validation.
            lobjResult += SetControlAttribute(m_RemovableAssetZeroReading, "checked", true);
            lobjResult += SetControlValueContaining(m_RemovableAssetReading, "0");
            return lobjResult;
        }

        /// <summary>
        /// If the popup window is not opened, perform the below actions.
        /// 1. Get current Installable Asset Id.
        /// 2. GetStateValue of the Installable Asset Id from the state to check wheater its modified or not
        /// 3. If Installable Asset Id modified, clear the asset information and update the state
        /// 4. validate the Asset Id: Asset should not be installed and Expire date should be greater than exchange date
        /// If validation succeeds, set the installable asset information.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnTextChangeInstallableAssetId()
        {
            Result lobjResult = Result.Success;
            // While a search popup is open, "InPopup" is true, and changes to the ID text are
            // ignored until the popup's close handler runs. The cast needs a stored bool, which
            // SetDefaultValues provides by saving false.
            if ((bool)GetStateValue("InPopup"))
            {
                return lobjResult;
            }
            string lstrInstallableAssetId = NullDefault.StringDefault;
            string lstrAssetId = NullDefault.StringDefault;
            IAsset lobjAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
            if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
            {
                lstrInstallableAssetId = lobjAsset.ID.ToUpper().Trim();
                object lobjAssetId = GetStateValue(m_SVSelectedInstallableAssetId);
                if (lobjAssetId != null)
                {
                    lstrAssetId = Converter.CastToString(lobjAssetId);
                }
                // The ID is upper-cased and trimmed before it is compared with the last stored
                // one. Only a real change clears the fields and validates again, so repeated
                // postbacks with the same ID do nothing.
                if (!lstrInstallableAssetId.Equals(lstrAssetId))
                {
                    lobjResult += ClearAssetInformation(true);
                    // The new ID is stored before it is validated. An invalid ID is therefore not
                    // checked again until the user changes it.
                    SaveStateValue(m_SVSelectedInstallableAssetId, lstrInstallableAssetId);
                    // An ID equal to NullDefault.StringDefault is only cleared, never validated.
                    if (!lstrInstallableAssetId.Equals(NullDefault.StringDefault))
                    {
                        bool lbValidInstallableAssetUnitId;
                        lobjResult += ValidateInstallableAssetUnitId(out lbValidInstallableAssetUnitId);
                        if (lobjResult.IsSuccess)
                        {
                            if (lbValidInstallableAssetUnitId)
                            {
                                lobjResult += SetInstallableAssetInformation(lobjAsset.AssetKey);
                            }
                        }
                        else
                        {
                            lobjResult += new Result(this, ResultCodesApplet.FAILEDOperation,
                                    ResultSeverity.Error,
                                    "Operation get failed while calling ValidateRemovableAssetUnitId function in OnTextChangeInstallableAssetId(). ");
                        }
                    }
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed to get Asset object's reference from Complist in OnTextChangeInstallableAssetId(). ");
            }
            return lobjResult;
        }

        /// <summary>
        /// If the popup window is not opened, perform the below actions.
        /// 1. Get current Removable Asset Id.
        /// 2. GetStateValue of the Removable Asset Id from the state to check wheater its modified or not
        /// 3. If Removable Asset Id modified, clear the asset information and update the state
        /// 4. validate the Asset Id: Asset should be installed.
        /// If validation succeeds, load the asset and set the removable asset information.
        /// 5. If Removable Asset Id is empty, clear the asset.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>

        public Result OnTextChangeRemovableAssetId()
        {
            Result lobjResult = Result.Success;
            if ((bool)GetStateValue("InPopup"))
            {
                return lobjResult;
            }
            string lstrRemovableAssetId = NullDefault.StringDefault;
            string lstrAssetId = NullDefault.StringDefault;
            IAsset lobjAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            if (!Object.ReferenceEquals(lobjAsset, (IAsset)null))
            {
                lstrRemovableAssetId = lobjAsset.ID.ToUpper().Trim();
                object lobjAssetId = GetStateValue(m_SVSelectedRemovableAssetId);
                if (lobjAssetId != null)
                {
                    lstrAssetId = Converter.CastToString(lobjAssetId);
                }
                // The same change test as for the installable ID applies. If the ID is unchanged,
                // the loaded removable valve and its fields are kept.
                if (!lstrRemovableAssetId.Equals(lstrAssetId))
                {
                    lobjResult += ClearAssetInformation(false);
                    SaveStateValue(m_SVSelectedRemovableAssetId, lstrRemovableAssetId);
                    if (!lstrRemovableAssetId.Equals(NullDefault.StringDefault))
                    {
                        bool lbValidRemovableAssetUnitId;
                        lobjResult += ValidateRemovableAssetUnitId(out lbValidRemovableAssetUnitId);
                        if (lobjResult.IsSuccess)
                        {
                            if (lbValidRemovableAssetUnitId)
                            {
                                // The asset is loaded first, which fills the expiry controls. Then
                                // the bound removable valve is loaded, which fills the address,
                                // position and installed date.
                                lobjResult += LoadAsset(lobjAsset.AssetKey);
                                lobjResult += SetRemovableAssetInformation(lobjAsset.AssetKey);
                            }
                        }
                        else
                        {
                            lobjResult += new Result(this, ResultCodesApplet.FAILEDOperation,
                                    ResultSeverity.Error,
                                    "Operation get failed while calling ValidateRemovableAssetUnitId function in OnTextChangeRemovableAssetId().");
                        }
                    }
                    else
                    {
                        // An emptied removable ID also clears the asset component, so stale expiry
                        // data cannot be used.
                        lobjResult += lobjAsset.Clear();
                    }
                }
            }
            else
            {
                lobjResult += new Result(this, 
                    ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed to get Asset object's reference from Complist in OnTextChangeRemovableAssetId().");
            }
            return lobjResult;
        }

        /// <summary>
        /// DisplayMessage:- This method to  displayes alert type message.
        /// </summary>
        /// <param name="p_strMsgID"></param>
        /// <param name="p_strControlID"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            Result lobjResult = Result.Success;
            string lstrReturnedResponse = NullDefault.StringDefault;
            // The text is looked up by message ID in this applet's local strings. If the lookup
            // fails, the result is UNABLEToReadResource and nothing is shown.
            lobjResult += ServerApplication.Strings.LoadLocalString(ref lstrReturnedResponse, this, p_strMsgID);
            if (lobjResult.IsSuccess)
            {
                // A control ID equal to NullDefault.StringDefault shows a warning box. Any other
                // ID attaches the text as a validation message to that control.
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    lobjResult += OpenMessageBox(lstrReturnedResponse, CmdShowMessageBox.MessageBoxType.Warning);
                }
                else
                {
                    lobjResult += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, lstrReturnedResponse));
                }
                if (!lobjResult.IsSuccess)
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.FAILEDOperation,
                        ResultSeverity.Error,
                        "DisplayMessage() failed.");
                }
            }
            else
            {
                lobjResult += new Result(this,
                   ResultCodesApplet.UNABLEToReadResource,
                   ResultSeverity.Error,
                   "Unable to read resource file in DisplayMessage().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ExchangeAsset:- This method will be used to exchange the removable asset by installable asset.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ExchangeAsset()
        {
            Result lobjResult = Result.Success;
            IWaterValve lobjInstallableWaterValve = NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve;
            if (lobjInstallableWaterValve != null)
            {
                // The installable valve is reloaded by the key of the InstallableAsset component.
                // That key comes from the last successful ID validation, so the ID box must have
                // been validated before saving.
                lobjResult += LoadInstallableAssetByAssetKey(lobjInstallableWaterValve);
                if (lobjResult.IsSuccess)
                {
                    IWaterValve lobjRemovableAsset = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterValve;
                    if (lobjRemovableAsset != null)
                    {
                        // Expiry values from the form are copied onto the removable valve before
                        // the exchange call, so ExchangeAsset sees them.
                        lobjResult += GetExpireValuesFromControls(lobjRemovableAsset);
                        if (lobjResult.IsSuccess)
                        {
                            // The exchange runs only when both valves were obtained and the expiry
                            // values were read without error.
                            lobjResult += lobjRemovableAsset.ExchangeAsset(lobjInstallableWaterValve);
                        }
                    }
                }
                else
                {
                    lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                        ResultSeverity.Error,
                        "Failed while reading from Complist in ExchangeAsset().");
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// LoadInstallableAssetByAssetKey:- This method will be used to load installable asset according to asset key
        /// </summary>
        /// <param name="p_objInstallableWaterValve"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result LoadInstallableAssetByAssetKey(IWaterValve p_objInstallableWaterValve)
        {
            Result lobjResult = Result.Success;
            IAsset lobjAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
            if (!object.ReferenceEquals(lobjAsset, (IAsset)null))
            {
                p_objInstallableWaterValve.AssetKey = lobjAsset.AssetKey;
                lobjResult += p_objInstallableWaterValve.LoadByKey();
                if (lobjResult.IsSuccess)
                {
                    // A load that succeeds but finds no row is turned into a NODATAFound error, so
                    // no exchange is attempted.
                    if (!lobjResult.IsNoDataFound)
                    {
                        IWaterValve lobjBindedInstallableAsset = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterValve;
                        if (lobjBindedInstallableAsset != null)
                        {
                            // The freshly loaded valve takes the exchange date, the chosen service
                            // status and the entered reading from the bound installable valve. The
                            // values typed on the form therefore override what was stored for that
                            // asset.
                            p_objInstallableWaterValve.InstalledDate = lobjBindedInstallableAsset.InstalledDate;
                            p_objInstallableWaterValve.ServiceStatus.Code = lobjBindedInstallableAsset.ServiceStatus.Code;
                            p_objInstallableWaterValve.TotalUsage = lobjBindedInstallableAsset.TotalUsage;
                        }
                        else
                        {
                            lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                                ResultSeverity.Error,
                                "Failed to get Water Valve object's reference from Complist in LoadInstallableAssetByAssetKey().");
                        }
                    }
                    else
                    {
                        lobjResult += new Result(this, ResultCodesApplet.NODATAFound,
                            ResultSeverity.Error,
                            "No data found against" + lobjAsset.AssetKey + " in LoadInstallableAssetByAssetKey().");
                    }
                }
                else
                {
                    lobjResult += new Result(this, ResultCodesApplet.FAILEDLoad,
                        ResultSeverity.Error,
                        "Failed while loading Water Valve object in LoadInstallableAssetByAssetKey().");
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed to get Asset object's reference from Complist in LoadInstallableAssetByAssetKey().");
            }
            return lobjResult;
        }

        /// <summary>
        /// GetFormControlValue(bool) :- This is wrapper method to GetControlValue method.
        /// This method is used to get boolean control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_bControlValue"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>

        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            Result lobjResult = Result.Success;
            object lobjControlValue;
            lobjControlValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (lobjControlValue != null)
            {
                // An empty value leaves the caller's variable unchanged, so its initial default
                // stands. Unlike the other overloads, this one has no EditBox fallback.
                if (Converter.CastToString(lobjControlValue).Length > 0)
                {
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(lobjControlValue));
                }
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NOCONTROLFound,
                    ResultSeverity.Error,
                    "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
            }
            return lobjResult;

        }

        /// <summary>
        /// GetFormControlValue(double) :- This is wrapper method to GetControlValue method.
        /// This method is used to get double control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dbControlValue"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>

        private Result GetFormControlValue(string p_strControlName, ref double p_dbControlValue)
        {
            Result lobjResult = Result.Success;
            object lobjControlValue;
            lobjControlValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (lobjControlValue != null)
            {
                if (Converter.CastToString(lobjControlValue).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(lobjControlValue);
                }
            }
            else
            {
                // If the posted value is missing, the control's current text is used instead. Only
                // when no such EditBox exists is NOCONTROLFound returned.
                EditBox lobjControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (lobjControl != null)
                {
                    p_dbControlValue = Converter.CastToDouble(lobjControl.Text);
                }
                else
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// GetFormControlValue(string) :- This is wrapper method to GetControlConatainingValue method.
        /// This method is used to get string control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_strControlValue"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            Result lobjResult = Result.Success;
            object lobjControlValue;
            // This overload looks the control up by its plain name, while the others decorate the
            // name first.
            lobjControlValue = GetControlValueContaining(p_strControlName);
            if (lobjControlValue != null)
            {
                if (Converter.CastToString(lobjControlValue).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(lobjControlValue);
                }
            }
            else
            {
                EditBox lobjControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (lobjControl != null)
                {
                    p_strControlValue = lobjControl.Text;
                }
                else
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// GetFormControlValue(DateTime) :- This is wrapper method to GetControlValue method.
        /// This method is used to get DateTime control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dtControlValue"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            Result lobjResult = Result.Success;
            object lobjControlValue;
            lobjControlValue = GetControlValue(GetDecoratedName(p_strControlName));
            if (lobjControlValue != null)
            {
                if (Converter.CastToString(lobjControlValue).Length > 0)
                {
                    // Convert.ToDateTime throws a FormatException on text it cannot parse, and
                    // that exception is not turned into a Result.
                    p_dtControlValue = Convert.ToDateTime(lobjControlValue);
                }
            }
            else
            {
                EditBox lobjControl = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (lobjControl != null)
                {
                    // Empty text leaves the caller's default date unchanged.
                    if (!string.IsNullOrEmpty(lobjControl.Text)) p_dtControlValue = Convert.ToDateTime(lobjControl.Text);
                }
                else
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// ClearAssetInformation:- This method will be used to clear all the fields on selection of assetid from Asset Control Applet.
        /// </summary>
        /// <param name="p_bStatusOnly"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>

        private Result ClearAssetInformation(bool p_bStatusOnly)
        {
            Result lobjResult = Result.Success;
            // A true argument leaves every control untouched. Only a false argument clears the
            // removable valve's details and the expiry controls.
            if (!p_bStatusOnly)
            {
                lobjResult += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
                lobjResult += SetControlValueContaining(m_RemovableAssetPosition, NullDefault.StringDefault);
                lobjResult += SetControlValueContaining(m_RemovableAssetAddress, NullDefault.StringDefault);
                lobjResult += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
                lobjResult += SetExpireAssetControlValues(false, NullDefault.StringDefault, NullDefault.DateTimeDefault);
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ClearControlVlaues:- This method will be used to clear all the controls.
        /// </summary>
        /// <param name="p_bClear"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ClearControlValues(bool p_bClear)
        {
            Result lobjResult = Result.Success;
            // The readings are reset to "0" rather than emptied, and both zero-reading boxes are
            // unchecked. A save without new readings is therefore rejected by ValidateZeroReading.
            lobjResult += SetControlValueContaining(m_InstallableAssetReading, "0");
            lobjResult += SetControlValueContaining(m_InstallableAssetId, NullDefault.StringDefault);
            lobjResult += SetControlAttribute(m_InstallableAssetZeroReading, "checked", false);
            lobjResult += SetControlValueContaining(m_RemovableAssetId, NullDefault.StringDefault);
            lobjResult += SetControlValueContaining(m_RemovableAssetReading, "0");
            lobjResult += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
            lobjResult += SetControlValueContaining(m_RemovableAssetPosition, NullDefault.StringDefault);
            lobjResult += SetControlValueContaining(m_RemovableAssetAddress, NullDefault.StringDefault);
            lobjResult += SetControlAttribute(m_RemovableAssetZeroReading, "checked", false);
            if (lobjResult.IsSuccess)
            {
                lobjResult += SetControlAttribute(m_EXPIREASSETCheckBox, "checked", false);
                // The removable valve and asset components are cleared along with their controls,
                // so no earlier selection remains bound.
                IWaterValve lobjWaterValve = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterValve;
                if (lobjWaterValve != null)
                {
                    // Clear results are added to the overall result, so a failure here is reported
                    // back to the caller.
                    lobjResult += lobjWaterValve.Clear();
                }
                IAsset lobjAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                if (lobjAsset != null)
                {
                    lobjResult += lobjAsset.Clear();
                }
            }
            // Only the full clear from the CLEAR button resets the copy-information box and both
            // service status fields.
            if (p_bClear)
            {
                lobjResult += SetControlAttribute("chkCopyInformation", "checked", false);
                lobjResult += SetControlValueContaining(m_RemovableAssetServiceStatus, NullDefault.StringDefault);
                lobjResult += SetControlValueContaining(m_InstallableAssetServiceStatus, NullDefault.StringDefault);
            }
            if (lobjResult.IsSuccess)
            {
                // This restores the default exchange date (now) on the bound installable valve.
                lobjResult += SetInitialValues();
            }
            // The stored IDs are emptied, so the next ID entered is seen as a change and validated
            // again.
            SaveStateValue(m_SVSelectedRemovableAssetId, NullDefault.StringDefault);
            SaveStateValue(m_SVSelectedInstallableAssetId, NullDefault.StringDefault);
            return lobjResult;
        }


        /// <summary>
        /// 
        /// GetControlsAndSetBindProperty:- This method will be used to set bind properties for controls.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result GetControlsAndSetBindProperty()
        {
            Result lobjResult = Result.Success;
            string lstrBindProperty = NullDefault.StringDefault;
            // The exchange date box is bound to the InstalledDate of the bound installable valve.
            // That date is the exchange date. SetInitialValues defaults it to now, and
            // ExchangeAsset carries it onto the valve being installed.
            lstrBindProperty = "BindedInstallableWaterValve.InstalledDate";
            lobjResult += SetBindPropertyForEditBox(m_ExchangeDate, lstrBindProperty, m_WATERVALVEMoniker);
            lstrBindProperty = "InstallableAsset.ID";
            lobjResult += SetBindPropertyForEditBox(m_InstallableAssetId, lstrBindProperty, m_ASSETMoniker);
            lstrBindProperty = "RemovableAsset.ID";
            lobjResult += SetBindPropertyForEditBox(m_RemovableAssetId, lstrBindProperty, m_ASSETMoniker);
            lstrBindProperty = "BindedRemovableWaterValve.TotalUsage";
            lobjResult += SetBindPropertyForEditBox(m_RemovableAssetReading, lstrBindProperty, m_ASSETMoniker);
            lstrBindProperty = "BindedRemovableWaterValve.ServiceStatus.Code";
            lobjResult += SetBindPropertyForEditBox(m_RemovableAssetServiceStatus, lstrBindProperty, m_WATERVALVEMoniker);
            lstrBindProperty = "BindedRemovableWaterValve.InstalledDate";
            lobjResult += SetBindPropertyForEditBox(m_InstalledDate, lstrBindProperty, m_WATERVALVEMoniker);
            lstrBindProperty = "BindedRemovableWaterValve.Position";
            lobjResult += SetBindPropertyForEditBox(m_RemovableAssetPosition, lstrBindProperty, m_WATERVALVEMoniker);

            lstrBindProperty = "BindedInstallableWaterValve.TotalUsage";
            lobjResult += SetBindPropertyForEditBox(m_InstallableAssetReading, lstrBindProperty, m_WATERVALVEMoniker);
            lstrBindProperty = "BindedInstallableWaterValve.ServiceStatus.Code";
            lobjResult += SetBindPropertyForEditBox(m_InstallableAssetServiceStatus, lstrBindProperty, m_WATERVALVEMoniker);

            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetBindPropertyForEditBox:- This method sets bind properties for editbox.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetBindPropertyForEditBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result lobjResult = Result.Success;
            // This method and the checkbox variant expect the undecorated control IDs used by the
            // constants above.
            EditBox lobjControl = FindControl(p_strControlId) as EditBox;
            if (lobjControl != null)
            {
                lobjControl.Bind = p_strBindProperty;
                lobjControl.Moniker = p_strMoniker;
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NOCONTROLFound,
                    ResultSeverity.Error,
                    p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetBindPropertyForCheckBox:- This method sets bind properties for checkbox.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetBindPropertyForCheckBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            Result lobjResult = Result.Success;
            CheckBox lobjControl = FindControl(p_strControlId) as CheckBox;
            if (lobjControl != null)
            {
                lobjControl.Bind = p_strBindProperty;
                lobjControl.Moniker = p_strMoniker;
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NOCONTROLFound,
                    ResultSeverity.Error,
                    p_strControlId + " Control not found in SetBindPropertyForCheckBox.");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetInitialValues:- This method will be used to set the initial values.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetInitialValues()
        {
            Result lobjResult = Result.Success;
            // The bound installable valve's InstalledDate is the exchange date, so this sets the
            // default exchange date to now.
            IWaterValve lobjWaterValve = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterValve;
            if (lobjWaterValve != null)
            {
                lobjWaterValve.InstalledDate = System.DateTime.Now;
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "NULL WaterValve object in CompList() in SetInitialValues.");
            }
            IWaterValve lobjWaterValve1 = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterValve;
            // The address is filled only when a removable valve was loaded beforehand, for example
            // through InitView with an asset key.
            if (lobjWaterValve1.IsLoaded)
            {
                string lstrRemovableAddressString = NullDefault.StringDefault;
                lobjResult += lobjWaterValve1.Address.AsString(ref lstrRemovableAddressString);
                // The address is written as a string because the control shows the formatted
                // address rather than a bound value.
                lobjResult += SetControlValue(m_RemovableAssetAddress, lstrRemovableAddressString);
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetInstallableAssetInformation:- This method will be used to set installable asset information.
        /// </summary>
        /// <param name="p_iAssetKey"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetInstallableAssetInformation(int p_iAssetKey)
        {
            Result lobjResult = Result.Success;
            // A separate valve is loaded here, and only TotalUsage is copied onto the bound
            // installable valve. Its InstalledDate (the exchange date) and its service status are
            // left as the user set them.
            IWaterValve lobjWaterValve = NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve;
            if (lobjWaterValve != null)
            {
                lobjWaterValve.AssetKey = p_iAssetKey;
                lobjResult += lobjWaterValve.LoadByKey();
                if (lobjResult.IsSuccess)
                {
                    if (!lobjResult.IsNoDataFound)
                    {
                        IWaterValve lobjBindedInstallableWaterValve = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterValve;
                        if (lobjBindedInstallableWaterValve != null)
                        {
                            lobjBindedInstallableWaterValve.TotalUsage = lobjWaterValve.TotalUsage;
                        }
                        else
                        {
                            lobjResult += new Result(this,
                                ResultCodesApplet.FAILEDOperation,
                                ResultSeverity.Error,
                                "Failed to get Water Valve object's reference from Complist in SetInstallableAssetInformation().");
                        }
                    }
                    else
                    {
                        lobjResult += new Result(this,
                            ResultCodesApplet.NODATAFound,
                            ResultSeverity.Error,
                            "No data found against Asset Key " + lobjWaterValve.AssetKey + " in SetInstallableAssetInformation().");
                    }
                }
                else
                {
                    lobjResult += new Result(this,
                        ResultCodesApplet.FAILEDLoad,
                        ResultSeverity.Error,
                        "Failed while loading Water Valve object in SetInstallableAssetInformation()");
                }
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NOMEMORYAllocation,
                    ResultSeverity.Error,
                    "WaterValve New Object is not Created in SetInstallableAssetInformation().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetRemovableAssetInformation:- This method will be used to set removable asset information.
        /// </summary>
        /// <param name="p_iAssetKey"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            Result lobjResult = Result.Success;
            IWaterValve lobjBindedRemovableWaterValve = CompList.GetByID(m_BIND_REMOVABLEASSET) as IWaterValve;
            if (lobjBindedRemovableWaterValve != null)
            {
                // The service status code is kept before Clear and LoadByKey and restored
                // afterwards, so a status already chosen on the form survives the reload. It is
                // restored only when the load finds data.
                string lstrInitialStatus = lobjBindedRemovableWaterValve.ServiceStatus.Code;
                lobjResult += lobjBindedRemovableWaterValve.Clear();
                if (lobjResult.IsSuccess)
                {
                    lobjBindedRemovableWaterValve.AssetKey = p_iAssetKey;
                    lobjResult += lobjBindedRemovableWaterValve.LoadByKey();
                    if (lobjResult.IsSuccess)
                    {
                        if (!lobjResult.IsNoDataFound)
                        {
                            string lstrRemovableAddressString = NullDefault.StringDefault;
                            lobjResult += lobjBindedRemovableWaterValve.Address.AsString(ref lstrRemovableAddressString);
                            // The address, position and installed date are written directly from
                            // the loaded valve, after it has been reloaded.
                            lobjResult += SetControlValue(m_RemovableAssetAddress, lstrRemovableAddressString);
                            lobjResult += SetControlValue(m_RemovableAssetPosition, lobjBindedRemovableWaterValve.Position);
                            lobjResult += SetControlValue(m_InstalledDate, lobjBindedRemovableWaterValve.InstalledDate);
                            lobjBindedRemovableWaterValve.ServiceStatus.Code = lstrInitialStatus;
                        }
                        else
                        {
                            lobjResult += new Result(this,
                                ResultCodesApplet.NODATAFound,
                                ResultSeverity.Error,
                                "No data found against Asset Key" + lobjBindedRemovableWaterValve.AssetKey + " in SetRemovableAssetInformation().");
                        }
                    }
                    else
                    {
                        lobjResult += new Result(this,
                            ResultCodesApplet.FAILEDLoad,
                            ResultSeverity.Error,
                            "Failed while loading Water Valve object in SetRemovableAssetInformation()");
                    }
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.NOMEMORYAllocation,
                    ResultSeverity.Error,
                    "Failed to get Water Valve object's reference from Complist in SetRemovableAssetInformation().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ValidateExchangeDate:- This method will be used to validate the entered exchange date
        /// </summary>
        /// <param name="p_bValidExchangeDate"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateExchangeDate(out bool p_bValidExchangeDate)
        {
            Result lobjResult = Result.Success;
            bool lbValidExchangeDate = false;
            IWaterValve lobjBindedInstallableAsset = CompList.GetByID(m_BIND_INSTALLABLEASSET) as IWaterValve;
            if (lobjBindedInstallableAsset != null)
            {
                // This InstalledDate is the exchange date the user entered, because the exchange
                // date box is bound to this property.
                DateTime ldtInstalledDate = lobjBindedInstallableAsset.InstalledDate;
                DateTime ldtExchangeDate = NullDefault.DateTimeDefault;
                lobjResult += GetFormControlValue(m_InstalledDate, ref ldtExchangeDate);
                if (lobjResult.IsSuccess)
                {
                    // The check passes only when the exchange date is strictly later than the
                    // removable valve's installed date read from ebInstalledDate.
                    // DateTime.CompareTo gives 1 only for a later value, so an equal date is
                    // rejected. Note that ldtExchangeDate holds the installed-date control's
                    // value, not the exchange date.
                    int result = ldtInstalledDate.CompareTo(ldtExchangeDate);
                    if (result == 1)
                    {
                        lbValidExchangeDate = true;
                    }
                    else
                    {
                        lobjResult += DisplayMessage("InvalidExchangedate", m_ExchangeDate);
                    }
                }
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed to get Water Valve object's reference from Complist in ValidateExchangeDate().");
            }
            p_bValidExchangeDate = lbValidExchangeDate;
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ValidateInstallableAssetUnitId:- This method will be used to validate installable asset
        /// </summary>
        /// <param name="p_bValidInstallableAssetUnitId"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateInstallableAssetUnitId(out bool p_bValidInstallableAssetUnitId)
        {
            Result lobjResult = Result.Success;
            bool lbValidInstallableAssetUnitId = false;
            IAsset lobjInstallableAsset = CompList.GetByID(m_INSTALLABLEASSET) as IAsset;
            if (lobjInstallableAsset != null)
            {
                string lstrAssetId = lobjInstallableAsset.ID;
                // The lookup is limited to m_AssetType, the same type passed to the search popup.
                // An ID that belongs to another asset type gives InvalidAssetId.
                lobjInstallableAsset.AssetType.AssetType = m_AssetType;
                // This reloads the shared InstallableAsset component in place. Its AssetKey is
                // what later lookups and the exchange use.
                lobjResult += lobjInstallableAsset.LoadAssetByIDandType();
                if (lobjResult.IsSuccess)
                {
                    if (!lobjResult.IsNoDataFound)
                    {
                        // An AddressKey of 1 or less is read as "not installed", so only such an
                        // asset can be installed. The removable check uses the opposite rule
                        // (greater than 1), so no asset can pass both checks.
                        if (lobjInstallableAsset.Address.AddressKey <= 1)
                        {
                            DateTime lDatExchangeDate = NullDefault.DateTimeDefault;
                            lobjResult += GetFormControlValue(m_ExchangeDate, ref lDatExchangeDate);
                            // The installable asset must expire strictly after the exchange date.
                            // An ExpireDate equal to NullDefault.DateTimeDefault counts as no
                            // expiry and is always accepted.
                            if ((lobjInstallableAsset.ExpireDate > lDatExchangeDate)
                                || (lobjInstallableAsset.ExpireDate == NullDefault.DateTimeDefault))
                            {
                                lbValidInstallableAssetUnitId = true;
                            }
                            else
                            {
                                lobjResult += DisplayMessage("ExpiredAsset", m_InstallableAssetId);
                            }
                        }
                        else
                        {
                            // The asset already has an address above 1, so it is reported as
                            // installed and cannot be installed again.
                            lobjResult += DisplayMessage("InstalledAsset", m_InstallableAssetId);
                        }
                    }
                    else
                    {
                        // No asset of this type has the entered ID.
                        lobjResult += DisplayMessage("InvalidAssetId", m_InstallableAssetId);
                    }
                }
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed while loading from Complist in ValidateInstallableAssetUnitId().");
            }
            p_bValidInstallableAssetUnitId = lbValidInstallableAssetUnitId;
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ValidatesRemovableAssetUnitId:- This method will be used to validate removable asset.
        /// </summary>
        /// <param name="p_bValidRemovableAssetUnitId"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateRemovableAssetUnitId(out bool p_bValidRemovableAssetUnitId)
        {
            Result lobjResult = Result.Success;
            bool lbValidRemovableAssetUnitId = false;
            IAsset lobjRemovableAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            if (lobjRemovableAsset != null)
            {
                string lstrAssetId = lobjRemovableAsset.ID;
                lobjRemovableAsset.AssetType.AssetType = m_AssetType;
                // This reloads the shared RemovableAsset component in place by its current ID and
                // by m_AssetType.
                lobjResult += lobjRemovableAsset.LoadAssetByIDandType();
                if (lobjResult.IsSuccess)
                {
                    if (!lobjResult.IsNoDataFound)
                    {
                        // An asset counts as installed only when its AddressKey is above 1. Keys 0
                        // and 1 give the NotInstalled message.
                        if (lobjRemovableAsset.Address.AddressKey > 1)
                        {

                            lbValidRemovableAssetUnitId = true;
                        }
                        else
                        {
                            // An asset without an address above 1 cannot be removed.
                            lobjResult += DisplayMessage("NotInstalled", m_RemovableAssetId);
                        }
                    }
                    else
                    {
                        lobjResult += DisplayMessage("InvalidAssetId", m_RemovableAssetId);
                    }
                }
            }
            else
            {
                lobjResult += new Result(this,
                    ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Failed while loading from Complist in ValidatesRemovableAssetUnitId().");
            }
            p_bValidRemovableAssetUnitId = lbValidRemovableAssetUnitId;
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ValidateUserInput:- This method calls various validation methods.
        /// </summary>
        /// <param name="p_bValid"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateUserInput(out bool p_bValid)
        {
            Result lobjResult = Result.Success;
            // Every check below runs as long as no call has returned an error result, even after
            // an earlier check found the input invalid. All their messages can be shown in one
            // pass. lbValid is true only if every check passed.
            bool lbValid = true;
            bool lbValidExchangeDate = false;
            lobjResult += ValidateExchangeDate(out lbValidExchangeDate);
            lbValid &= lbValidExchangeDate;
            if (lobjResult.IsSuccess)
            {
                // The same flag variable is reused as the out value for each check. Its value is
                // ANDed into lbValid right after each call, before it is overwritten.
                lobjResult += ValidateZeroReading(m_InstallableAssetReading, out lbValidExchangeDate);
                lbValid &= lbValidExchangeDate;
            }
            if (lobjResult.IsSuccess)
            {
                lobjResult += ValidateZeroReading(m_RemovableAssetReading, out lbValidExchangeDate);
                lbValid &= lbValidExchangeDate;
            }
            if (lobjResult.IsSuccess)
            {
                // The ID checks run again at save time because the assets behind the IDs may have
                // changed since the text was entered.
                lobjResult += ValidateRemovableAssetUnitId(out lbValidExchangeDate);
                lbValid &= lbValidExchangeDate;
            }
            if (lobjResult.IsSuccess)
            {
                lobjResult += ValidateInstallableAssetUnitId(out lbValidExchangeDate);
                lbValid &= lbValidExchangeDate;
            }
            if (lobjResult.IsSuccess)
            {
                bool lbExpireAsset = false;
                lobjResult += GetFormControlValue(m_EXPIREASSETCheckBox, ref lbExpireAsset);
                if (lobjResult.IsSuccess)
                {
                    // The expiry date is checked only when the expire box is checked. When it is
                    // unchecked, the expiry controls are disabled and emptied.
                    if (lbExpireAsset)
                    {
                        lobjResult += ValidateExpireDate(out lbValidExchangeDate);
                        lbValid &= lbValidExchangeDate;
                    }
                }
            }
            p_bValid = lbValid;
            return lobjResult;
        }

        /// <summary>
        /// ValidateExpireDate:- Function to validate expire date
        /// </summary>
        /// <param name="bValid"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateExpireDate(out bool bValid)
        {
            Result lobjResult = Result.Success;
            bValid = false;
            DateTime lDtExpireDate = NullDefault.DateTimeDefault;
            DateTime lDtExchangeDate = NullDefault.DateTimeDefault;
            lobjResult += GetFormControlValue(m_ExchangeDate, ref lDtExchangeDate);
            lobjResult += GetFormControlValue(m_EXPIREDDATEEditBox, ref lDtExpireDate);
            if (lobjResult.IsSuccess)
            {
                // Only the calendar dates are compared, so an expiry on the same day as the
                // exchange is accepted. A day earlier is rejected.
                if (lDtExpireDate.Date.CompareTo(lDtExchangeDate.Date) >= 0)
                {
                    bValid = true;
                }
                else
                {
                    bValid = false;
                    // The message is attached to the expiry date box, so it appears next to the
                    // rejected date.
                    lobjResult += DisplayMessage("InvalidExpireDate", m_EXPIREDDATEEditBox);
                }
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// ValidateZeroReading:- This method will be used to validate whether entered reading is zero or not.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_bValidZeroReading"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result ValidateZeroReading(string p_strControlId, out bool p_bValidZeroReading)
        {
            Result lobjResult = Result.Success;
            double ldZeroReading = NullDefault.DoubleDefault;
            bool lbValidZeroReading = false;
            bool lbZeroReading = false;
            if (p_strControlId.Equals(m_InstallableAssetReading))
            {
                lobjResult += GetFormControlValue(m_InstallableAssetZeroReading, ref lbZeroReading);
                lobjResult += GetFormControlValue(m_InstallableAssetReading, ref ldZeroReading);
            }
            else
            {
                lobjResult += GetFormControlValue(m_RemovableAssetZeroReading, ref lbZeroReading);
                lobjResult += GetFormControlValue(m_RemovableAssetReading, ref ldZeroReading);
            }
            if (lobjResult.IsSuccess)
            {
                // A reading of exactly zero is accepted only when the matching zero-reading box is
                // checked. Any non-zero value passes, negative ones included. For example, 0 with
                // the box unchecked fails, and 12.5 passes.
                if ((lbZeroReading) || (ldZeroReading != 0))
                {
                    lbValidZeroReading = true;
                }
                else
                {
                    // The message is attached to the reading box that failed, so the user sees
                    // which reading is zero.
                    lobjResult += DisplayMessage("InvalidZeroReading", p_strControlId);
                }
            }
            p_bValidZeroReading = lbValidZeroReading;
            return lobjResult;
        }

        /// <summary>
        /// 
        /// OnCheckChangeExpireAsset:- This method is used to perform actions on check change of Expire Asset.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnCheckChangeExpireAsset()
        {
            Result lobjResult = Result.Success;
            bool lbExpireAsset = NullDefault.BoolDefault;
            string lstrExpiredBy = NullDefault.StringDefault;
            DateTime lDtExpireDate = NullDefault.DateTimeDefault;
            // The checkbox state read here decides whether expiry values are proposed or the
            // fields are emptied.
            lobjResult += GetFormControlValue(m_EXPIREASSETCheckBox, ref lbExpireAsset);
            if (lobjResult.IsSuccess)
            {
                if (lbExpireAsset)
                {
                    IAsset lobjRemovableAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
                    if (lobjRemovableAsset != null)
                    {
                        // If the asset has neither an ExpiredBy employee nor an ExpireDate, the
                        // current user and the exchange date are proposed. Otherwise the values
                        // already stored on the asset are shown.
                        if (lobjRemovableAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
                        {
                            if (lobjRemovableAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) == 0)
                            {
                                lstrExpiredBy = CurrentUser.Employee.EmployeeID;
                                // The proposed expiry date is the exchange date currently on the
                                // form.
                                lobjResult += GetFormControlValue(m_ExchangeDate, ref lDtExpireDate);
                            }
                            else
                            {
                                // An expiry date without an employee is shown as it is stored on
                                // the asset.
                                lstrExpiredBy = lobjRemovableAsset.ExpiredBy.EmployeeID;
                                lDtExpireDate = lobjRemovableAsset.ExpireDate;
                            }
                        }
                        else
                        {
                            lstrExpiredBy = lobjRemovableAsset.ExpiredBy.EmployeeID;
                            lDtExpireDate = lobjRemovableAsset.ExpireDate;
                        }
                    }
                    else
                    {
                        lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                            ResultSeverity.Error,
                            "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }
            }
            if (lobjResult.IsSuccess)
            {
                // This also runs when the box is unchecked. The values are still at their defaults
                // then, so the expiry controls are disabled and emptied.
                lobjResult += SetExpireAssetControlValues(lbExpireAsset, lstrExpiredBy, lDtExpireDate);
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// OnClickExpiredBy:- This method is used to call employee applet on search employee button.
        /// </summary>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnClickExpiredBy()
        {
            Result lobjResult = Result.Success;
            string lstrEmployeeKey = NullDefault.StringDefault;
            lobjResult += GetFormControlValue(m_EXPIREDBYEditBox, ref lstrEmployeeKey);
            if (lobjResult.IsSuccess)
            {
                // The search returns rows from the Employee resource, and the Employee.EmployeeID
                // column is read when it closes.
                lobjResult += OpenGenericSearchWindow(new EventDelegate(OnCloseExpiredBy), 
                    true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }
            return lobjResult;
        }

        /// <summary>
        /// OnCloseExpiredBy:- This method is used to perform actions on 
        /// employee applet while closing employee applet on selection of employee.
        /// </summary>
        /// <param name="p_objEmployee"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        public Result OnCloseExpiredBy(params object[] p_objEmployee)
        {
            Result lobjResult = Result.Success;
            string lstrEmployeeId = NullDefault.StringDefault;
            if ((p_objEmployee != null) && (p_objEmployee.Length > 0) && (p_objEmployee[0] is GridState))
            {
                GridState lobjState = (GridState)p_objEmployee[0];
                GridState.GridRow lobjRow = lobjState.SelectedRows[0];

                // A row without an employee ID writes NullDefault.StringDefault, which empties the
                // box. Closing without a grid state leaves the box unchanged.
                object lobjEmployeeKey = lobjRow.Cells["Employee.EmployeeID"].Value;
                if (lobjEmployeeKey != null)
                {
                    lstrEmployeeId = Converter.CastToString(lobjEmployeeKey);
                }
                lobjResult += SetControlValue(m_EXPIREDBYEditBox, lstrEmployeeId);
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// GetExpireValuesFromControls:- This method is used to get expire values from controls.
        /// </summary>
        /// <param name="p_objWaterValve"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result GetExpireValuesFromControls(IWaterValve p_objWaterValve)
        {
            Result lobjResult = Result.Success;
            string lstrExpiredBy = NullDefault.StringDefault;
            DateTime lDtExpireDate = NullDefault.DateTimeDefault;
            // These read the expiry fields even when the expire box is unchecked. Empty fields
            // leave the defaults set above.
            lobjResult += GetFormControlValue(m_EXPIREDBYEditBox, ref lstrExpiredBy);
            lobjResult += GetFormControlValue(m_EXPIREDDATEEditBox, ref lDtExpireDate);
            if (lobjResult.IsSuccess)
            {
                // The values are written to the valve's Asset first and then mirrored onto the
                // valve's own ExpireDate and ExpiredBy, so both carry the same expiry.
                p_objWaterValve.Asset.ExpiredBy.EmployeeID = lstrExpiredBy;
                p_objWaterValve.Asset.ExpireDate = lDtExpireDate;
            }
            if (lobjResult.IsSuccess)
            {
                p_objWaterValve.ExpireDate = p_objWaterValve.Asset.ExpireDate;
                lobjResult += p_objWaterValve.ExpiredBy.CopyFrom(p_objWaterValve.Asset.ExpiredBy);
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// LoadAsset:- This method is used to load Asset.
        /// </summary>
        /// <param name="p_iAssetKey"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result LoadAsset(int p_iAssetKey)
        {
            Result lobjResult = Result.Success;
            IAsset lobjAsset = CompList.GetByID(m_REMOVABLEASSET) as IAsset;
            if (lobjAsset != null)
            {
                lobjAsset.PrimaryKey = p_iAssetKey;
                // A successful load, even one with no data, fills the expiry controls from
                // whatever the asset now holds.
                lobjResult += lobjAsset.LoadByKey();
                if (lobjResult.IsSuccess)
                {
                    lobjResult += SetAssetInformation(lobjAsset);
                }
            }
            else
            {
                lobjResult += new Result(this, ResultCodesApplet.NULLCompList,
                    ResultSeverity.Error,
                    "Unable to load Asset object from Complist in LoadAsset().");
            }
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetExpireAssetControlValues:- This method is used to set expire asset related control values.
        /// </summary>
        /// <param name="p_bEnable"></param>
        /// <param name="p_sExpiredBy"></param>
        /// <param name="p_dExpiredDate"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetExpireAssetControlValues(bool p_bEnable, string p_sExpiredBy, DateTime p_dExpiredDate)
        {
            Result lobjResult = Result.Success;
            // Enabled and Required always change together, so a disabled expiry field is never
            // required.
            lobjResult += SetControlAttribute(m_EXPIREDBYEditBox, "enabled", p_bEnable);
            lobjResult += SetControlAttribute(m_EXPIREDBYEditBox, "Required", p_bEnable);
            lobjResult += SetControlValue(m_EXPIREDBYEditBox, p_sExpiredBy);
            lobjResult += SetControlAttribute(m_EXPIREDDATEEditBox, "enabled", p_bEnable);
            lobjResult += SetControlAttribute(m_EXPIREDDATEEditBox, "Required", p_bEnable);
            // A default date shows as NullDefault.StringDefault rather than as a date. Other dates
            // use ToShortDateString, which formats them in the current culture.
            lobjResult += SetControlValue(m_EXPIREDDATEEditBox, (p_dExpiredDate == NullDefault.DateTimeDefault) ?
                NullDefault.StringDefault : p_dExpiredDate.ToShortDateString());
            return lobjResult;
        }

        /// <summary>
        /// 
        /// SetAssetInformation:- This method is used to set asset information.
        /// </summary>
        /// <param name="p_objAsset"></param>
        /// <returns>
        /// <para>Result</para>
        /// <para>Result.Status = Success,Warning,Error</para>
        /// <para>Result.Code = 0x000 (Success), Non Zero (Otherwise)</para>
        /// </returns>
        private Result SetAssetInformation(IAsset p_objAsset)
        {
            Result lobjResult = Result.Success;
            bool lbExpireAsset = NullDefault.BoolDefault;
            string lstrExpiredBy = NullDefault.StringDefault;
            DateTime ldtExpireDate = NullDefault.DateTimeDefault;
            // The expire box is checked only when both the employee and the expiry date are set. A
            // date without an employee, or an employee without a date, shows the box unchecked
            // with empty fields.
            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
            {
                if (p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) != 0)
                {
                    lbExpireAsset = true;
                    lstrExpiredBy = p_objAsset.ExpiredBy.EmployeeID;
                    ldtExpireDate = p_objAsset.ExpireDate;
                }
            }
            // The checkbox value is set before the dependent fields are enabled or disabled to
            // match it.
            lobjResult += SetControlValue(m_EXPIREASSETCheckBox, lbExpireAsset);
            if (lobjResult.IsSuccess)
            {
                lobjResult += SetExpireAssetControlValues(lbExpireAsset, lstrExpiredBy, ldtExpireDate);
            }
            return lobjResult;
        }

    }
}
