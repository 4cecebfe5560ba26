/*
 * Runs the popup that adds or edits a water meter reader code, which is held as a component in
 * CompList under the ID "MeterReaderCode". InitView stores the mode, and for an edit the code, in
 * state values. InitialLoad later reads these back, loads the record or prepares a blank one, and
 * sets the access ID on the save button. Which fields show depends on the user's Work Management
 * and Customer Service server licences, and the exception flag controls whether a default request
 * type, work order activity and standard work order may be set. Saving validates these fields,
 * checks that any changed default is not still tied to open meter readings, then adds or updates
 * the record and closes the popup.
 */
using System;
using System.Linq;
using System.Web;
using System.Drawing;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.WorkManagement;
using Welririx.CRM;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Child applet behind the meter reader code popup. Every public On* method works on the one
    /// IMeterReaderCode component that SetDefaultValues puts into CompList, and reports a missing
    /// component as an error Result rather than throwing.
    /// </summary>
    public class WaterMeterReaderCodeApplet : ChildVisualApplet
    {
        #region - Structs -

        /// <summary>
        /// Result codes used in the error Results this applet builds. NULLCompList and
        /// NULLComponent both report a missing meter reader code component, and FAILEDOperation
        /// reports a resource string that could not be read.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NULLCompList = 0;
            public const long NULLComponent = 1;
            public const long NOTFOUNDControl = 2;
            public const long FAILEDLoad = 3;
            public static long FAILEDOperation = 4;
        }

        #endregion

        #region - Private Members -        

        /// <summary>
        /// CompList key for the meter reader code component. Every CompList.GetByID call here uses
        /// it, so it must match the key that SetDefaultValues adds.
        /// </summary>
        private const string m_METERREADERCODE = "MeterReaderCode";
        //
        //Schema Monikers
        private const string m_METERREADERCODE_Moniker = "Welririx.AssetManagement.Water.MeterReaderCode";
        /// <summary>
        /// Moniker of the collection that ValidateMeterReading loads to find the meter readings
        /// that use this reader code.
        /// </summary>
        private const string m_METERREADERSMoniker = "Welririx.AssetManagement.Water.MeterReadingCollection";
        // Popup window size.
        private const int m_WIDTH_MeterReaderCodePage = 620;
        /// <summary>
        /// Popup size in pixels, passed to OpenModalWindow by both InitView overloads.
        /// </summary>
        private const int m_HEIGHT_MeterReaderCodePage = 380;
        //
        private string m_POPUPToDisplay = "/WaterMeter/ManageWaterMeterReaderCode.aspx";
        //      
        // Control IDs
        private const string m_ExceptionCheckBox = "chkException";
        /// <summary>
        /// Raw control IDs. FindControl and the Containing lookups take them as they are, while
        /// client-side CmdSetControlAttribute commands first pass them through GetDecoratedName.
        /// </summary>
        private const string m_RequestTypeEditBox = "ebRequestType";
        private const string m_WORKORDERACTIVITYEditBox = "ebWorkOrder";
        private const string _standardWorkOrderEditBox = "ebStandardWorkOrder";
        // Error message IDs
        private const string _errMsgIdCannotBeSelected = "StandardWorkOrderCannotBeSelected";
        /// <summary>
        /// Resource keys loaded through LoadLocalString and shown as validation messages on the
        /// standard work order edit box.
        /// </summary>
        private const string _errMsgIdNotValidForActivity = "StandardWorOrderNotValidForActivity";
        private const string _errMsgIdSWOInvalid = "StandardWorkOrderInvalid";
        private const string _errMsgIdSWORequiresActivity = "StandardWorkOrderRequiresActivity";
        //
        private const string m_ADDMode = "Add";
        /// <summary>
        /// Values stored under the "Mode" state key. InitialLoad and OnSaveMeterReaderCode compare
        /// them with case-sensitive Equals.
        /// </summary>
        private const string m_EDITMode = "Edit";
        //
        private const string m_REQUESTTYPELookApplet = "Welririx.CRM.RequestTypeLookupApplet";
        /// <summary>
        /// Monikers of the lookup applets that CallChildApplet opens from the request type and work
        /// order activity click handlers.
        /// </summary>
        private const string m_ACTIVITYDEFINITIONLookupApplet = "Welririx.WorkManagement.ActivityDefnPopupApplet";

        #endregion

        #region - Properties -
        protected override string PageUrl
        {
            // The popup path is added to the base PagePath, so the page resolves under the
            // application's page root.
            get { return PagePath + m_POPUPToDisplay; }
        }

        #endregion

        #region - Constructor -
        public WaterMeterReaderCodeApplet()
            : base()
        { }
        #endregion

        #region - Public Methods -

        /// <summary>
        /// Set all the default values
        /// </summary>
        /// <returns></returns>
        protected override Result SetDefaultValues()
        {
            Result res = Result.Success;

            // The meter reader code component is created only after the base defaults succeed. If
            // NewComponent returns null, nothing is added and Success is still returned, so later
            // handlers report their own NULL component errors.
            res += base.SetDefaultValues();
            if (res.IsSuccess)
            {
                IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)ServerApplication.NewComponent(m_METERREADERCODE_Moniker, null, this.CurrentUser);
                if (l_objMeterReaderCode != null)
                {
                    this.CompList.Add(l_objMeterReaderCode, m_METERREADERCODE);
                }
            }

            return res;
        }

        /// <summary>
        /// CleanUp the Applet before setting values.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Clears both state keys before the base cleanup, so a mode or code from an earlier
            // opening does not carry into the next one.
            this.ClearStateValue("WaterMeterReaderCode");
            this.ClearStateValue("Mode");
            base.CleanUpStateSettings();
        }

        /// <summary>
        /// Initializes the applet with corresponding parameters
        /// </summary>
        /// <param name="p_objMeterReaderCode">Meter reader code</param>
        /// <returns>Result</returns>
        public override Result InitView(object p_objMeterReaderCode)
        {
            Result res = Result.Success;

            if (this.CurrentUser.HasAccess(8426))
            {
                res += OpenModalWindow(PageUrl, m_WIDTH_MeterReaderCodePage, m_HEIGHT_MeterReaderCodePage, "Water Meter Reader");
                if (res.IsSuccess)
                {
                    // A null argument means add mode. Any other value is converted to a string and
                    // kept as the code to load in edit mode, for example "R01" gives Mode "Edit"
                    // and WaterMeterReaderCode "R01".
                    if (p_objMeterReaderCode == null)
                    {
                        SaveStateValue("Mode", m_ADDMode);
                    }
                    else
                    {
                        // State is written only after OpenModalWindow succeeds, so a failed open
                        // leaves the state values untouched.
                        SaveStateValue("WaterMeterReaderCode", Converter.CastToString(p_objMeterReaderCode));
                        SaveStateValue("Mode", m_EDITMode);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Invokes add mode of the Meter Reader Code Applet
        /// </summary>
        /// <returns>Result</returns>
        public override Result InitView()
        {
            Result res = Result.Success;
            if (this.CurrentUser.HasAccess(8426))
            {
                res += OpenModalWindow(PageUrl, m_WIDTH_MeterReaderCodePage, m_HEIGHT_MeterReaderCodePage, "Water Meter Reader");
                if (res.IsSuccess)
                {
                    SaveStateValue("Mode", m_ADDMode);
                }
            }
            return res;
        }

        /// <summary>
        /// Runs when the popup page loads and turns the state saved by InitView into either an edit
        /// setup or an add setup.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;

            res += base.InitialLoad();
            if (res.IsSuccess)
            {
                // GetSessionValue turns a missing state value into NullDefault.StringDefault, so
                // Equals can be called on the mode below without a null check.
                string p_strMeterReaderCode = GetSessionValue(GetStateValue("WaterMeterReaderCode"));
                string p_strMode = GetSessionValue(GetStateValue("Mode"));
                Button l_btnSave = FindControl("btnSave") as Button;
                // If btnSave cannot be found, neither setup runs and the base result is returned
                // unchanged.
                if (l_btnSave != null)
                {
                    // Edit mode also needs a stored code. Mode "Edit" with no code falls through
                    // to the add setup and the add access ID.
                    if (p_strMode.Equals(m_EDITMode) &&
                        p_strMeterReaderCode != NullDefault.StringDefault)
                    {
                        res += OpenPopUpinEditMode(p_strMeterReaderCode);
                        l_btnSave.ViewAccessId = 8428;      // Edit Meter Reader 
                    }
                    else
                    {
                        res += OpenPopUpinAddMode();
                        l_btnSave.ViewAccessId = 8427;      // Add Meter Reader 
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Closes the popup through CloseModalView. Nothing in this handler saves the component.
        /// </summary>
        public Result OnCloseWindow()
        {
            Result res = Result.Success;
            res += CloseModalView();
            return res;
        }

        /// <summary>
        /// Applies the exception flag held on the component. When it is set, SetEditBoxLayout
        /// enables the fields allowed by the licences. When it is cleared, the three edit boxes are
        /// disabled on the client and their values are cleared.
        /// </summary>
        public Result OnCheckException()
        {
            Result res = Result.Success;
            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                if (l_objMeterReaderCode.IsException)
                {
                    res += SetEditBoxLayout(l_objMeterReaderCode);
                }
                else
                {
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox), "enabled", false));
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox), "enabled", false));
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox), "enabled", false));

                    // The clears are chained, so a failed RequestType clear stops the WOActivity
                    // and StandardWorkOrder clears. This keeps a non-exception code from keeping
                    // an old default.
                    res += l_objMeterReaderCode.RequestType.Clear();
                    if (res.IsSuccess)
                    { res += l_objMeterReaderCode.WOActivity.Clear(); }
                    if (res.IsSuccess)
                    { res += l_objMeterReaderCode.StandardWorkOrder.Clear(); }
                }
            }
            else
            {
                res += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in CompList in OnCheckException().");
            }
            return res;
        }

        /// <summary>
        /// Keeps the after-hours value in step with the ready-to-bill flag. Turning the flag on
        /// always resets the hours to 24 and writes that to ebAfterHours, overwriting any value
        /// entered earlier. Turning it off sets 0 and disables the box. A missing component is
        /// silently ignored here.
        /// </summary>
        public Result OnCheckReadyToBill()
        {
            Result res = Result.Success;
            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                FindControl("ebAfterHours");

                if (l_objMeterReaderCode.IsReadyToBill)
                {
                    l_objMeterReaderCode.ReadyToBillAfterHours = 24;
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebAfterHours"), "enabled", true));
                    res += SetControlValue(GetDecoratedName("ebAfterHours"), l_objMeterReaderCode.ReadyToBillAfterHours);
                }
                else
                {
                    l_objMeterReaderCode.ReadyToBillAfterHours = 0;
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebAfterHours"), "enabled", false));
                }
            }
            return res;
        }

        /// <summary>
        /// Save path. ValidatePageControls runs first, and the &amp;&amp; means
        /// ValidStandardWorkOrder runs only when the page controls are valid. If either check
        /// fails, Success is returned without saving and the validation messages stay on the page.
        /// </summary>
        public Result OnSaveMeterReaderCode()
        {
            Result res = Result.Success;

            if (ValidatePageControls() && ValidStandardWorkOrder())
            {
                // The request type and activity are reloaded before validation so the component
                // reflects the values typed in the boxes. A failure here stops the save.
                res += OnRequestTypeChange();

                if (res.IsSuccess)
                { res += OnWorkOrderActivityChange(); }

                if (res.IsSuccess)
                {
                    // Get mode 
                    string p_strMode = GetSessionValue(GetStateValue("Mode"));

                    // Set by ValidateRequestTypeAndWorkOrder when the record must not be saved.
                    // That method has already shown the user the reason.
                    bool p_bIsInValidRecord = NullDefault.BoolDefault;
                    // Edit mode always validates the request type and work order. Add mode
                    // validates them only when the exception checkbox is ticked, since otherwise
                    // OnCheckException has cleared them.
                    if (p_strMode.Equals(m_EDITMode))
                    {
                        // Check for valid Request and Work Order
                        res += ValidateRequestTypeAndWorkOrder(p_strMode, ref p_bIsInValidRecord);
                    }
                    else
                    {
                        // Verify Exception is checked.
                        bool p_bException = false;
                        // GetFormControlValue leaves p_bException false when the checkbox value is
                        // empty or missing.
                        res += GetFormControlValue(m_ExceptionCheckBox, ref p_bException);
                        if (p_bException)
                        {
                            // Check for valid Request and Work Order
                            res += ValidateRequestTypeAndWorkOrder(p_strMode, ref p_bIsInValidRecord);
                        }
                    }

                    if (res.IsSuccess && !p_bIsInValidRecord)
                    {
                        // A mode that is neither Add nor Edit falls through without saving and
                        // still returns the accumulated result.
                        if (p_strMode.Equals(m_ADDMode))
                        {
                            res += AddMeterReaderCode();
                        }
                        else if (p_strMode.Equals(m_EDITMode))
                        {
                            res += EditMeterReaderCode();
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Checks that the request type entered on the component exists before loading it. A
        /// separate ServiceRequestType component is used as a probe so a failed lookup does not
        /// overwrite the component's own request type data.
        /// </summary>
        public Result OnRequestTypeChange()
        {
            Result res = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                IServiceRequestType temp = (IServiceRequestType)(base.NewComponent("Welririx.CRM.ServiceRequestType", CurrentUser));
                if (temp != null)
                {
                    temp.RequestType = l_objMeterReaderCode.RequestType.RequestType;
                    // Plain assignment: the probe's result replaces res, and that result is what
                    // this method returns.
                    res = temp.LoadByID();
                    // Only a successful probe that found data loads the component's RequestType. A
                    // failed probe or one with no data sets RequestTypeKey to 1 instead. If the
                    // probe component cannot be created, nothing changes and Success is returned.
                    if (res.IsSuccess && !res.IsNoDataFound)
                    {
                        res += l_objMeterReaderCode.RequestType.LoadByID();
                    }
                    else
                    {
                        l_objMeterReaderCode.RequestType.RequestTypeKey = 1;
                    }
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Meter reader Code component in OnRequestTypeChange().");
            }
            return res;
        }

        /// <summary>
        /// Opens the request type lookup applet with the current text of the request type box as
        /// its starting value. The chosen value comes back through OnSelectRequestType.
        /// </summary>
        public Result OnRequestTypeClick()
        {
            Result res = Result.Success;

            string l_strRequestType = NullDefault.StringDefault;
            object l_objRequestType = GetControlValue(m_RequestTypeEditBox);
            if (l_objRequestType != null)
            {
                l_strRequestType = Converter.CastToString(l_objRequestType);
            }

            res = CallChildApplet(m_REQUESTTYPELookApplet, new EventDelegate(OnSelectRequestType), l_strRequestType);
            return res;
        }

        /// <summary>
        /// Callback from the request type lookup. Only the first key is used, after trimming; a
        /// null or empty key array is ignored and Success is returned.
        /// </summary>
        public Result OnSelectRequestType(params object[] keys)
        {
            Result res = Result.Success;
            if ((keys == null) == false && keys.Length > 0)
            {
                string p_strRequestType = keys[0].ToString().Trim();
                IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
                if (l_objMeterReaderCode != null)
                {
                    l_objMeterReaderCode.RequestType.RequestType = p_strRequestType;
                    res += l_objMeterReaderCode.RequestType.LoadByID();
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL Meter reader Code component in OnSelectRequestType().");
                }
            }

            return res;
        }

        /// <summary>
        /// Keeps the activity and the standard work order box in step. An empty activity code
        /// clears WOActivity but leaves the standard work order box as it is. A code that loads
        /// fills the box with that activity's standard work order name.
        /// </summary>
        public Result OnWorkOrderActivityChange()
        {
            Result res = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                {
                    // Length is checked before the comparison with NullDefault.StringDefault, so
                    // an empty string clears the activity here.
                    if (l_objMeterReaderCode.WOActivity.ActivityCode.Length < 1 || l_objMeterReaderCode.WOActivity.ActivityCode == NullDefault.StringDefault)
                    {
                        l_objMeterReaderCode.WOActivity.Clear();
                    }
                    else
                    {
                        res += l_objMeterReaderCode.WOActivity.LoadByID();
                        if (res.IsSuccess)
                        {
                            res += this.SetControlValueContaining
                                (_standardWorkOrderEditBox, l_objMeterReaderCode.WOActivity.StandardWorkOrder.Name);
                        }
                        else
                        {
                            // When the activity fails to load, both the component's standard work
                            // order and the box are cleared, and the load failure is returned.
                            l_objMeterReaderCode.StandardWorkOrder.Clear();
                            res += this.SetControlValueContaining(_standardWorkOrderEditBox, "");
                        }
                    }
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Meter reader Code component in OnWorkOrderActivityChange().");
            }
            return res;
        }

        /// <summary>
        /// Opens the activity definition lookup with the current activity box text as its starting
        /// value. The chosen value comes back through OnSelectActivityDefinition.
        /// </summary>
        public Result OnWorkOrderActivityClick()
        {
            Result res = Result.Success;

            string l_strWorkOrderActivity = NullDefault.StringDefault;
            object l_objWorkOrderActivity = GetControlValueContaining(m_WORKORDERACTIVITYEditBox);
            if (l_objWorkOrderActivity != null)
            {
                l_strWorkOrderActivity = Converter.CastToString(l_objWorkOrderActivity);
            }

            res = CallChildApplet(m_ACTIVITYDEFINITIONLookupApplet, new EventDelegate(OnSelectActivityDefinition), l_strWorkOrderActivity);
            return res;
        }

        /// <summary>
        /// Callback from the activity lookup. It sets the trimmed first key as the activity code,
        /// loads it, and writes its standard work order name to the box. Because += does not stop,
        /// the box is written even when LoadByID fails.
        /// </summary>
        public Result OnSelectActivityDefinition(params object[] keys)
        {
            Result res = Result.Success;
            if ((keys == null) == false && keys.Length > 0)
            {
                string p_strActivityCode = keys[0].ToString().Trim();
                IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
                if (l_objMeterReaderCode != null)
                {
                    l_objMeterReaderCode.WOActivity.ActivityCode = p_strActivityCode;
                    res += l_objMeterReaderCode.WOActivity.LoadByID();
                    res += this.SetControlValueContaining
                        (_standardWorkOrderEditBox, l_objMeterReaderCode.WOActivity.StandardWorkOrder.Name);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL Meter reader Code component in OnSelectActivityDefinition().");
                }
            }
            return res;
        }      

        #endregion

        #region - Private Methods -

        /// <summary>
        /// Get Session Value
        /// </summary>
        /// <param name="p_Value">Declared Value</param>
        /// <returns>Defined Value</returns>
        private string GetSessionValue(object p_Value)
        {
            // Converts a state value to a string, with null mapped to NullDefault.StringDefault so
            // callers can compare without a null check.
            string p_strSessionValue = NullDefault.StringDefault;
            if (p_Value != null)
            {
                p_strSessionValue = Converter.CastToString(p_Value);
            }
            return p_strSessionValue;
        }

        /// <summary>
        /// Invokes the AddMeterReaderCode method of the MeterReaderCode component
        /// </summary>
        /// <returns></returns>
        private Result AddMeterReaderCode()
        {
            // Adds a new code only if no stored record already uses it. A fresh component loaded
            // by the same Code serves as the duplicate probe, so the edited component is left
            // untouched.
            Result res = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                IMeterReaderCode l_objTemp = (IMeterReaderCode)ServerApplication.NewComponent(m_METERREADERCODE_Moniker, null, this.CurrentUser);
                if (l_objTemp != null)
                {
                    l_objTemp.Code = l_objMeterReaderCode.Code;
                    // Plain assignment: the probe load replaces res. A null probe component
                    // instead leaves an error in res, which then also takes the failed-load branch
                    // below.
                    res = l_objTemp.LoadByKey();
                }
                else
                {
                    res += new Result(this, (long)ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL MeterReaderCode component in AddMeterReaderCode().");
                }

                if (res.IsSuccess)
                {
                    // No data found means the code is free. The component is added and the popup
                    // closes only if the add succeeds.
                    if (res.IsNoDataFound)
                    {
                        res += l_objMeterReaderCode.AddMeterReaderCode();
                        if (res.IsSuccess)
                        {
                            res += this.CloseModalView();
                        }
                    }
                    else
                    {
                        // An existing record with the same code shows the DuplicateRecord message
                        // and leaves the popup open so the user can change the code.
                        res += DisplayMessage("DuplicateRecord");
                    }
                }
                else
                {
                    // The probe load failed, or the probe could not be created, so no add is
                    // attempted.
                    res += new Result(this, 2015996, ResultSeverity.Error, "FAILED to load data in AddMeterReaderCode().");
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in CompList in AddMeterReaderCode().");
            }
            return res;
        }

        /// <summary>
        /// Invokes the UpdateMeterReaderCode method of the MeterReaderCode component
        /// </summary>
        /// <returns></returns>
        private Result EditMeterReaderCode()
        {
            Result res = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                {
                    // Updates the stored record and closes the popup on success. A failure with
                    // Code 2018 gets an extra error Result added; other failures are returned as
                    // they are. In both cases the popup stays open.
                    res += l_objMeterReaderCode.UpdateMeterReaderCode();
                    if (res.IsSuccess)
                    {
                        res += this.CloseModalView();
                    }
                    else if (res.Code == 2018)
                    {
                        res += new Result(this, 2015998, ResultSeverity.Error, "Update Fails in EditMeterReaderCode().");
                    }
                }
            }
            else
            {
                res += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in CompList in EditMeterReaderCode().");
            }
            return res;
        }

        /// <summary>
        /// Opens the popup in edit mode
        /// </summary>
        /// <param name="p_strMeterReaderCode">Meter Reader code</param>
        /// <returns>Result</returns>
        private Result OpenPopUpinEditMode(string p_strMeterReaderCode)
        {
            // tempRes keeps the load result on its own so its IsNoDataFound can be checked after
            // it has been added into res.
            Result res = Result.Success;
            Result tempRes = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                if (p_strMeterReaderCode != NullDefault.StringDefault)
                {
                    l_objMeterReaderCode.Code = p_strMeterReaderCode;
                    tempRes = l_objMeterReaderCode.LoadByKey();
                    res += tempRes;

                    // The layout and the disabled code box are applied only when the record was
                    // found. A missing record leaves the form as it is and reports no error.
                    if (res.IsSuccess && !tempRes.IsNoDataFound)
                    {
                        // The code is the record's key, so it is locked in edit mode.
                        // ValidateMeterReading and EditMeterReaderCode both rely on the code
                        // staying unchanged.
                        res += this.EnableControl("ebCode", false);

                        if (res.IsSuccess)
                        {
                            res += SetExceptionDefaultEditBox();
                        }

                        // Runs whether or not the earlier layout steps succeeded, so a stored
                        // ready-to-bill record always gets an editable after-hours box.
                        if (l_objMeterReaderCode.IsReadyToBill)
                        {
                            res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebAfterHours"), "enabled", true));
                        } 
                    }
                }
            }
            else
            {
                res += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in CompList in OpenPopUpinEditMode().");
            }
            return res;
        }

        /// <summary>
        /// Opens the popup in add mode
        /// </summary>
        /// <returns>Result</returns>
        private Result OpenPopUpinAddMode()
        {
            Result res = Result.Success;

            IMeterReaderCode l_objMeterReaderCode = (IMeterReaderCode)CompList.GetByID(m_METERREADERCODE);
            if (l_objMeterReaderCode != null)
            {
                // Gives a new record a white selected background before the licence-based layout
                // and exception state are applied.
                l_objMeterReaderCode.BackgroundColorSelected = Color.White;

                // Set layout based on products purchased
                res += SetExceptionDefaultEditBox();
            }
            else
            {
                res += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in CompList in OpenPopUpinAddMode().");
            }
            return res;
        }

        /// <summary>
        /// Enables or disables the navigation button in the navigation bar
        /// </summary>
        /// <param name="strNavbar">Navigation bar id</param>
        /// <param name="strBtnName">Button name</param>
        /// <param name="bDisable">specify whether the button has to be enabled or disabled</param>
        /// <returns>Result</returns>
        private Result EnableDisableNavigationButton(string strNavbar, string strBtnName, bool bDisable)
        {
            // Queues a client command that sets the named internal button's disabled state to
            // bDisable.
            Result res = Result.Success;
            res += Page.AddCommand(new CmdSetInternalButtonDisabled(strBtnName, bDisable));
            return res;
        }

        /// <summary>
        /// Validates a control on the screen
        /// If the Control is valid assignes the control value to a string value
        /// </summary>
        /// <param name="p_strControlName">control id for the control to be validated</param>
        /// <param name="p_bControlValue">value of the control</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            Result res = Result.Success;

            // The name is decorated before the lookup. A null or empty value leaves the ref
            // argument unchanged, and Success is always returned.
            object tempResult = GetControlValue(GetDecoratedName(p_strControlName));
            if ((tempResult == null) == false && Converter.CastToString(tempResult).Length > 0)
            {
                p_bControlValue = Converter.StringToBoolean(Converter.CastToString(tempResult));
            }

            return res;
        }

        /// <summary>
        /// Sets default MeterReaderCode according to the products are purchased
        /// </summary>
        /// <returns>Result</returns>
        private Result SetExceptionDefaultEditBox()
        {
            // Arranges the request type and work order boxes by licence. With neither licence both
            // boxes are hidden and unbound. With Customer Service only, the request type is
            // enabled and the work order is hidden. With Work Management only, the boxes swap
            // positions and the request type is hidden. With both licences both are enabled.
            // OnCheckException then applies the exception flag, so a non-exception record ends
            // with the boxes disabled.
            Result res = Result.Success;

            EditBox l_ebRequestType = FindControl(m_RequestTypeEditBox) as EditBox;
            EditBox l_ebWorkOrder = FindControl(m_WORKORDERACTIVITYEditBox) as EditBox;

            if (l_ebRequestType != null && l_ebWorkOrder != null)
            {
                // Work Order and Water Meter Reading
                if (!CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    (!CurrentUser.HasPurchasedServerLicense("Customer Service")))
                {
                    l_ebRequestType.Visible = false;
                    l_ebRequestType.Enabled = false;
                    // Clearing Bind and Moniker unlinks a hidden box from its data, so it neither
                    // shows nor takes a value.
                    l_ebRequestType.Bind = NullDefault.StringDefault;
                    l_ebRequestType.Moniker = NullDefault.StringDefault;

                    l_ebWorkOrder.Visible = false;
                    l_ebWorkOrder.Enabled = false;
                    l_ebWorkOrder.Bind = NullDefault.StringDefault;
                    l_ebWorkOrder.Moniker = NullDefault.StringDefault;
                }

                if (!CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    (CurrentUser.HasPurchasedServerLicense("Customer Service")))
                {
                    l_ebRequestType.Enabled = true;
                    l_ebWorkOrder.Visible = false;
                    l_ebWorkOrder.Enabled = false;
                    l_ebWorkOrder.Bind = NullDefault.StringDefault;
                    l_ebWorkOrder.Moniker = NullDefault.StringDefault;
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    !CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    // Swaps the Left positions so the visible work order box takes the request
                    // type's place. For example, Left values "10px" and "300px" become "300px" and
                    // "10px".
                    string temp = l_ebRequestType.Left;
                    string temp2 = l_ebWorkOrder.Left;
                    l_ebRequestType.Left = temp2;
                    l_ebWorkOrder.Left = temp;
                    l_ebRequestType.Visible = false;
                    l_ebRequestType.Enabled = false;
                    l_ebRequestType.Bind = NullDefault.StringDefault;
                    l_ebRequestType.Moniker = NullDefault.StringDefault;
                    l_ebWorkOrder.Visible = true;
                    l_ebWorkOrder.Enabled = true;
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    l_ebRequestType.Enabled = true;
                    l_ebWorkOrder.Enabled = true;
                    Label l_lblServiceRequest = FindControl("lblServiceRequest") as Label;
                    if (l_lblServiceRequest != null)
                    {
                        l_lblServiceRequest.ToolTip = "Either Default Service Request or Work Order can be set for Reader Code. Both cannot be set together.";
                    }
                }

                // Runs after the licence layout so that the exception flag has the last word on
                // whether the boxes are enabled.
                res += OnCheckException();
            }
            else
            {
                // Either edit box was not found, so no layout is applied and OnCheckException does
                // not run.
                res += new Result(this, 2L, ResultSeverity.Major, "Unable to find Request Type or Work Order Activity Edit box in SetExceptionDefaultEditBox()");
            }

            return res;
        }

        /// <summary>
        /// Sets the edit box enabled or disabled
        /// </summary>
        /// <param name="p_objMeterReaderCode"></param>
        /// <returns></returns>
        private Result SetEditBoxLayout(IMeterReaderCode p_objMeterReaderCode)
        {
            // Enables the boxes allowed by the licences when the exception flag is set. If all
            // three server controls are found they are enabled directly. Otherwise client-side
            // attribute commands are sent. With neither licence nothing is enabled, and the
            // standard work order is enabled only with Work Management.
            Result res = Result.Success;

            EditBox l_ebRequestType = FindControl(m_RequestTypeEditBox) as EditBox;
            EditBox l_ebWorkOrder = FindControl(m_WORKORDERACTIVITYEditBox) as EditBox;
            EditBox l_ebStandardWorkOrder = FindControl(_standardWorkOrderEditBox) as EditBox;

            // Only the three-box success case sets Enabled on the server; any missing box switches
            // every change to client commands.
            if (l_ebRequestType != null && l_ebWorkOrder != null && l_ebStandardWorkOrder != null)
            {
                // Work Order and Water Meter Reading
                if (!CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    (CurrentUser.HasPurchasedServerLicense("Customer Service")))
                {
                    l_ebRequestType.Enabled = true;
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    !CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    l_ebWorkOrder.Enabled = true;
                    l_ebStandardWorkOrder.Enabled = true;
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    l_ebRequestType.Enabled = true;
                    l_ebWorkOrder.Enabled = true;
                    l_ebStandardWorkOrder.Enabled = true;
                }
            }
            else
            {
                if (!CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    (CurrentUser.HasPurchasedServerLicense("Customer Service")))
                {
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox), "enabled", true));
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    !CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox), "enabled", true));
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox), "enabled", true));
                }
                else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    CurrentUser.HasPurchasedServerLicense("Customer Service"))
                {
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox), "enabled", true));
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox), "enabled", true));
                    res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox), "enabled", true));
                }
            }

            return res;
        }

        /// <summary>
        /// Validates request type and work order activity to check whether they are already resolved or completed
        /// </summary>
        /// <param name="p_sMode">Indicates whether the record is for add/edit mode</param>
        /// <param name="p_bIsInValidRecord">Indicates whether the record is valid</param>
        /// <returns>Result</returns>
        private Result ValidateRequestTypeAndWorkOrder(string p_sMode, ref bool p_bIsInValidRecord)
        {
            // Blocks the save when a record is invalid, showing the matching message. Both a
            // request type and a work order activity set at once is invalid in either mode. In
            // edit mode, ValidateMeterReading also checks that a changed default is not tied to
            // readings that are still open.
            Result res = Result.Success;

            string p_strRequestType = NullDefault.StringDefault;
            string p_strWorkOrderActivity = NullDefault.StringDefault;

            object tempRequestType = GetControlValueContaining(m_RequestTypeEditBox);
            object tempWorkOrderActivity = GetControlValueContaining(m_WORKORDERACTIVITYEditBox);

            if (tempRequestType != null)
            {
                p_strRequestType = Converter.CastToString(tempRequestType);
            }
            if (tempWorkOrderActivity != null)
            {
                p_strWorkOrderActivity = Converter.CastToString(tempWorkOrderActivity);
            }

            // The values are trimmed before measuring. For example, request "LEAK" together with
            // activity "INSP" is rejected, while "LEAK" with a blank activity passes.
            if (p_strRequestType.Trim().Length > NullDefault.IntDefault &&
                p_strWorkOrderActivity.Trim().Length > NullDefault.IntDefault)
            {
                p_bIsInValidRecord = true;
                res += DisplayMessage("INVALIDRequestType");
            }

            // The edit-mode check is skipped once the record is already invalid, so at most one
            // message is shown for that case.
            if (p_bIsInValidRecord == false && p_sMode.Equals(m_EDITMode))
            {
                // Both flags start true, so only a false set by ValidateMeterReading blocks the
                // save.
                bool p_bIsResolved = true;
                bool p_bIsCompleted = true;

                res += ValidateMeterReading(ref p_bIsResolved, ref p_bIsCompleted);

                // An unresolved request is checked before an incomplete work order, so only the
                // first problem found is reported.
                if (res.IsSuccess && !p_bIsResolved)
                {
                    p_bIsInValidRecord = true;
                    res += DisplayMessage("VALIDATERequestForMeterReading");
                }
                else if (res.IsSuccess && !p_bIsCompleted)
                {
                    p_bIsInValidRecord = true;
                    res += DisplayMessage("VALIDATEWorkOrderForMeterReading");
                }
            }

            return res;
        }

        /// <summary>
        /// Validates if the MeterReaderCode is attached to any meter reading that is not resolved or completed
        /// </summary>
        /// <param name="p_IsResolved">indicates whether the service request is resolved</param>
        /// <param name="p_IsCompleted">indicates whether the Work Order is completed</param>
        /// <returns>Result</returns>
        private Result ValidateMeterReading(ref bool p_IsResolved, ref bool p_IsCompleted)
        {
            // Compares the stored record with the edited component, case-insensitively and with
            // the new value trimmed. If a default the licences allow has changed, it loads the
            // readings that use this reader code and sets p_IsResolved or p_IsCompleted to false
            // when one of them still has an open request or work order.
            Result res = Result.Success;

            IMeterReaderCode l_objNewMRC = CompList.GetByID(m_METERREADERCODE) as IMeterReaderCode;
            IMeterReaderCode l_objOldMRC = NewComponent(m_METERREADERCODE_Moniker) as IMeterReaderCode;
            IMeterReadingCollection l_objMeterReadingCollection = NewComponent(m_METERREADERSMoniker, CurrentUser) as IMeterReadingCollection;

            bool l_RequestTypeFound = true;
            bool l_WorkOrderFound = true;

            if (l_objMeterReadingCollection != null && l_objOldMRC != null && l_objNewMRC != null)
            {
                // The stored copy is loaded by the same code into a separate component, so the
                // edited values in CompList are not replaced.
                l_objOldMRC.Code = l_objNewMRC.Code;
                res += l_objOldMRC.LoadByKey();

                if (res.IsSuccess)
                {
                    if (!CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    (CurrentUser.HasPurchasedServerLicense("Customer Service")))
                    {
                        // For example, stored "LEAK" and edited "leak " compare equal after the
                        // edited value is trimmed and both are upper-cased, so no readings are
                        // loaded for that case.
                        if (l_objOldMRC.RequestType.RequestType.ToUpper() != l_objNewMRC.RequestType.RequestType.Trim().ToUpper())
                        {
                            l_RequestTypeFound = false;
                        }
                    }
                    else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                    !CurrentUser.HasPurchasedServerLicense("Customer Service"))
                    {
                        if (l_objOldMRC.WOActivity.ActivityCode.ToUpper() != l_objNewMRC.WOActivity.ActivityCode.Trim().ToUpper())
                        {
                            l_WorkOrderFound = false;
                        }
                    }
                    else if (CurrentUser.HasPurchasedServerLicense("Work Management") &&
                        CurrentUser.HasPurchasedServerLicense("Customer Service"))
                    {
                        if (l_objOldMRC.RequestType.RequestType.ToUpper() != l_objNewMRC.RequestType.RequestType.Trim().ToUpper())
                        {
                            l_RequestTypeFound = false;
                        }
                        if (l_objOldMRC.WOActivity.ActivityCode.ToUpper() != l_objNewMRC.WOActivity.ActivityCode.Trim().ToUpper())
                        {
                            l_WorkOrderFound = false;
                        }
                    }
                }

                // If the stored record failed to load, both flags stay true and the readings are
                // never loaded or checked.
                if (!l_RequestTypeFound || !l_WorkOrderFound)
                {
                    l_objMeterReadingCollection.ReaderCode = l_objNewMRC.Code;

                    // Load all meter readings with the specified reader code
                    res += l_objMeterReadingCollection.Load();

                    // When the load fails, res is no longer a success, so both loops below are
                    // skipped and the outputs stay true. The caller sees the error through res
                    // instead.
                    if (!res.IsSuccess)
                    {
                        res += new Result(this, 3L, ResultSeverity.Error, "Unable to load MeterReaderCollection component in ValidateMeterReading().");
                    }
                }

                // The output is reset to true here, whatever value the caller passed in.
                p_IsResolved = true;
                if (!l_RequestTypeFound)
                {
                    if (res.IsSuccess)
                    {
                        foreach (IMeterReading reading in l_objMeterReadingCollection)
                        {
                            // Only readings whose request number is above 1 are checked. The first
                            // unresolved one sets false and stops the loop. For example, a reading
                            // with request 57 that is not resolved blocks the change.
                            if (reading.ReaderCodeRequest.ServiceRequestNumber > 1)
                            {
                                if (reading.ReaderCodeRequest.IsResolved)
                                {
                                    p_IsResolved = true;
                                }
                                else
                                {
                                    p_IsResolved = false;
                                    break;
                                }
                            }
                        }
                    }
                }

                p_IsCompleted = true;
                if (!l_WorkOrderFound)
                {
                    // The work order loop runs only if no unresolved request was found, so the two
                    // outputs are never both false.
                    if (p_IsResolved)
                    {
                        if (res.IsSuccess)
                        {
                            foreach (IMeterReading reading in l_objMeterReadingCollection)
                            {
                                // Only readings whose work order number is above 1 are checked.
                                // The first one that is not completed sets p_IsCompleted false and
                                // stops the loop.
                                if (reading.WorkOrder.WorkOrderNumber > 1)
                                {
                                    if (reading.WorkOrder.IsCompleted)
                                    {
                                        p_IsCompleted = true;
                                    }
                                    else
                                    {
                                        p_IsCompleted = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                res += new Result(this, (long)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReaderCode component in ValidateMeterReading().");
            }
            return res;
        }

        /// <summary>
        /// Displays message from the resource file indicated by message id
        /// </summary>
        /// <param name="p_sMessageID">resource message id</param>
        /// <returns>Result</returns>
        private Result DisplayMessage(string p_sMessageID)
        {
            // Loads the localized text for the message ID and shows it in a message box titled
            // "Water Meter Reader Code". Showing a message does not stop the caller, so each
            // caller sets its own flag to block the save.
            Result res = Result.Success;

            string l_sMessage = NullDefault.StringDefault;
            res += ServerApplication.Strings.LoadLocalString(ref l_sMessage, this, p_sMessageID);
            if (res.IsSuccess)
            {
                string l_sMessageBoxTitle = "Water Meter Reader Code";
                res += OpenMessageBox(l_sMessageBoxTitle, l_sMessage, this.Page);
            }
            else
            {
                res += new Result(this, (long)WaterMeterReaderCodeApplet.ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");
            }
            return res;
        }

        /// <summary>
        /// Show the standard work order popup
        /// </summary>
        /// <returns></returns>
        public Result OnStandardWorkOrderPopup()
        {
            // Opens the standard work order lookup, passing the current standard work order and
            // the activity code so the lookup can work from both. Without an activity code, a
            // validation message is posted on the standard work order box instead and no lookup
            // opens.
            Result res = Result.Success;
            string l_strSelectedStdWorkOrder = (string)GetControlValContaining(_standardWorkOrderEditBox);
            string l_strSelectedActivityCode = (string)GetControlValContaining(m_WORKORDERACTIVITYEditBox);

            string moniker = "Welririx.WorkManagement.StandardWorkOrderPopupApplet";

            if (l_strSelectedActivityCode != null && l_strSelectedActivityCode.Length > 0)
            {
                res = CallChildApplet(moniker, new EventDelegate(OnStandardWorkOrderPopupClosed),
                    l_strSelectedStdWorkOrder, l_strSelectedActivityCode);
            }
            else
            {
                string p_sControlName = GetDecoratedName(_standardWorkOrderEditBox);
                string l_sMessage = NullDefault.StringDefault;
                res += ServerApplication.Strings.LoadLocalString(ref l_sMessage, this, _errMsgIdCannotBeSelected);
                Page.AddCommand(new CmdSetValidationMsg(p_sControlName, l_sMessage));
            }

            return res;
        }

        /// <summary>
        /// Callback from the standard work order lookup. It takes the first parameter as an int and
        /// writes the second parameter, the chosen name, into the standard work order box. An empty
        /// or null parameter array leaves the box unchanged.
        /// </summary>
        public Result OnStandardWorkOrderPopupClosed(params object[] parameters)
        {
            Result res = Result.Success;
            if (parameters != null && parameters.Length > 0)
            {
                int resultCount = (int)parameters[0];
                string p_strName = parameters[1].ToString();

                // bind result back to temporary std work order edit box
                string ctlName = GetDecoratedName(_standardWorkOrderEditBox);
                res += this.SetControlValue(ctlName, p_strName);
            }
            return res;
        }

        /// <summary>
        /// To check if the Standard Work Order is valid.
        /// If valid, returns true, else returns false.
        /// </summary>
        /// <returns></returns>
        public bool ValidStandardWorkOrder()
        {
            // Only the returned bool reaches the caller; res only collects results from the loads.
            // Each way to fail posts its own validation message on the standard work order box.
            Result res = Result.Success;
            bool valid = true;

            // Without the Work Management licence the standard work order is never checked and
            // true is returned.
            if (CurrentUser.HasPurchasedServerLicense("Work Management"))
            {
                string p_strActivityCode = Converter.CastToString(GetControlValueContaining(m_WORKORDERACTIVITYEditBox));
                string p_sControlName = GetDecoratedName(_standardWorkOrderEditBox);
                string p_strStandardWorkOrder = (string)GetControlValue(p_sControlName);

                // An empty standard work order is valid. A non-empty one needs an activity code,
                // otherwise the SWORequiresActivity message is shown.
                if (p_strStandardWorkOrder != null && p_strStandardWorkOrder.Length > 0)
                {
                    if (p_strActivityCode != null && p_strActivityCode.Length > 0)
                    {
                        IStandardWorkOrder l_objStdWorkOrder = (IStandardWorkOrder)NewComponent("Welririx.WorkManagement.StandardWorkOrder", CurrentUser);
                        l_objStdWorkOrder.Name = p_strStandardWorkOrder;

                        res = l_objStdWorkOrder.LoadByID();

                        // The name must load to an existing standard work order, and that work
                        // order must accept the activity through ValidActivity. For example, a
                        // name that is not found gives the StandardWorkOrderInvalid message and
                        // false.
                        if (res.IsSuccess && !res.IsNoDataFound)
                        {
                            if (l_objStdWorkOrder.ValidActivity(p_strActivityCode))
                            {
                                valid = true;
                            }
                            else
                            {
                                valid = false;
                                string l_sMessage = NullDefault.StringDefault;
                                res += ServerApplication.Strings.LoadLocalString(ref l_sMessage, this, _errMsgIdNotValidForActivity);
                                Page.AddCommand(new CmdSetValidationMsg(p_sControlName, l_sMessage));
                            }
                        }
                        else
                        {
                            valid = false;
                            string l_sMessage = NullDefault.StringDefault;
                            res += ServerApplication.Strings.LoadLocalString(ref l_sMessage, this, _errMsgIdSWOInvalid);
                            Page.AddCommand(new CmdSetValidationMsg(p_sControlName, l_sMessage));
                        }
                    }
                    else
                    {
                        valid = false;
                        string l_sMessage = NullDefault.StringDefault;
                        res += ServerApplication.Strings.LoadLocalString(ref l_sMessage, this, _errMsgIdSWORequiresActivity);
                        Page.AddCommand(new CmdSetValidationMsg(p_sControlName, l_sMessage));
                    }
                }
            }

            return valid;
        }
        #endregion
    }
}
