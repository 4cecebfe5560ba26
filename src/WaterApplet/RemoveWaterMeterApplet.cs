/*
 * Runs the web page for removing an installed water meter. The user picks or types a meter's asset
 * ID, and the page loads that asset and its water meter, shows the address, position and installed
 * date, and lets the user record or estimate the final register readings and optionally expire the
 * asset. After validation it hands everything to the meter's RemoveAsset call. Three components
 * are created once in SetDefaultValues and kept in CompList: the water meter, the meter reading
 * and the asset. Every later handler fetches them from CompList, so SetDefaultValues must run
 * first. Four state values carry the selected ID, the single or dual register layout, a one-shot
 * "configuration already checked" flag and a popup-open flag. The register layout decides which
 * pair of user controls is swapped into the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;
using static Welririx.Core.ServerApplication;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.MeterManagement.Water;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Overrides the VisualApplet hooks PageUrl, SetDefaultValues, InitialLoad, InitView and
    /// CleanUpStateSettings; CompList, state values and the control helpers used below come from
    /// that base.
    /// </summary>
    public class RemoveWaterMeterApplet : VisualApplet
    {
        //Components used
        private const String m_WATERMETER = "WaterMeter";
        /// <summary>
        /// These IDs are the keys the components are stored under in CompList. SetDefaultValues
        /// adds each component under its ID and every handler looks it up by the same string, so
        /// renaming one means changing both sides.
        /// </summary>
        private const String m_METERREADING = "MeterReading";
        private const String m_ASSET = "Asset";

        // Monikers used

        private const String m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        /// <summary>
        /// Monikers are passed to NewComponent to create components, or to CallChildApplet to open
        /// child applets; they are resolved by the framework, not here.
        /// </summary>
        private const String m_METERREADINGMoniker = "Welririx.AssetManagement.Water.MeterReading";
        private const String m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const String m_LOCATIONHISTMoniker = "Welririx.AssetManagement.LocationHistory";
        private const String m_USAGEESTIMATIONSETUPSMoniker = "Welririx.MeterManagement.Water.UsageEstimationSetupCollection";
        private const String m_USAGEESTIMATEHISTORYMoniker = "Welririx.MeterManagement.Water.UsageEstimateHistory";
        /// <summary>
        /// Child applet opened by OnClickRemovableAssetPopup to let the user pick an installed
        /// meter; its close callback is OnRemovableAssetPopupClose.
        /// </summary>
        private const String m_ASSETIDPOPUPMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";


        // Applet page path
        private const String m_PagePath = "/WaterMeter/RemoveWaterMeter.aspx";


        //UserControls

        private const String m_RemoveWaterMeterSingleRegisterReading = "/WaterMeter/RemoveWaterMeterSingleRegisterReading.ascx";
        /// <summary>
        /// These reading views are swapped into the "uccUsageReading" placeholder after PagePath is
        /// prefixed; the single and dual versions stand for the same slot.
        /// </summary>
        private const String m_RemoveWaterMeterDualRegisterReading = "/WaterMeter/RemoveWaterMeterDualRegisterReading.ascx";

        //Register Ascx

        private const String _RemoveRegisterSingleReading = "/WaterMeter/RemoveSingleRegister.ascx";
        /// <summary>
        /// These register views go into "uccRegisters". Each swap site loads them together with the
        /// matching reading view, so the two placeholders always show the same layout.
        /// </summary>
        private const String _RemoveRegisterDualReading = "/WaterMeter/RemoveDualRegister.ascx";

        // AssetType

        private const int m_AssetType = 42;

        //StateValues

        //Stores the present removable AssetID displayed on the screen.
        private const String m_SVSelectedAssetId = "ChangeAssetId";
        //Stores true if the removable meter is Dual Metered else stores false (initially false)
        private const String m_SVDualConfiguration = "DualConfiguration";
        //stores true while validating removable assetId (initially false)
        private const String m_SVConfigurationAlreadyChecked = "ConfigurationAlreadyChecked"; 
        
        // Control Ids

        private const String m_AssetID = "ebAssetID";
        /// <summary>
        /// Control IDs are base names. Helpers either decorate them with GetDecoratedName or match
        /// them as substrings through the "Containing" calls, so they must stay unique enough that
        /// a substring match hits one control.
        /// </summary>
        private const String m_RemovalDate = "ebRemovalDate";
        private const String m_InstalledDate = "ebInstalledDate";
        private const String m_Position = "ebPosition";
        private const String m_Address = "ebAddress";
        private const String m_Reading = "ebReading";
        private const String m_ServiceStatus = "ebServiceStatus";
        /// <summary>
        /// When ticked, this checkbox records that a zero reading is intended; ValidateZeroReading
        /// accepts a reading of 0 only when it is ticked.
        /// </summary>
        private const String m_chkZeroReading = "chkZeroReading";

        /// <summary>
        /// The high register controls are only read when the stored layout is dual;
        /// ValidateUserInput and ClearControlValues check that flag before touching them.
        /// </summary>
        private const String m_HighReading = "ebHighReading";
        private const String m_chkZeroHighReading = "chkZeroHighReading";

        /// <summary>
        /// These are label IDs. OnClickSetZeroReading tests whether the clicked control's SourceID
        /// contains one of them to decide which register to zero.
        /// </summary>
        private const String m_LBLRecordZeroReading = "lblRecordZeroReading";
        private const String m_LBLRecordZeroHighReading = "lblRecordZeroHighReading";

        /// <summary>
        /// Expiry controls: the checkbox enables the expired-by and expired-date boxes and makes
        /// them required, through SetExpireAssetControlValues.
        /// </summary>
        private const String m_EXPIREASSETCheckBox = "chkExpireAsset";
        private const String m_EXPIREDBYEditBox = "ebExpiredBy";
        private const String m_EXPIREDDATEEditBox = "ebExpiredDate";
       

        /// <summary>
        /// Error codes used when this class builds its own failing Result; each is cast to int when
        /// passed to the Result constructor.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NULLCompList = 0x00L;
            public const long NOMEMORYAllocation = 0x01L;
            public const long FAILEDOperation = 0x02L;
            public const long NOCONTROLFound = 0x03L;
            public const long UNABLEToReadResource = 0x04L;
            public const long NODATAFound = 0x05L;
            public const long FAILEDLoad = 0x06L;
            public const long ComponentIsNull = 0x07L;
        }

        /// <summary>
        /// Full URL of the page: the base PagePath prefix followed by this applet's page path.
        /// InitView and InitView(int) both open or set this URL.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                return base.PagePath + m_PagePath;
            }
        }

        /// <summary>
        /// The base defaults are applied first, and the components are only created when that
        /// succeeds. A moniker that yields null, or an object of another type, is skipped without
        /// an error, so later lookups of that ID can come back empty.
        /// </summary>
        protected override Core.Result SetDefaultValues()
        {
            Result result = Result.Success;
            result += base.SetDefaultValues();

            if (result.IsSuccess)
            {
                // Starts the popup flag as false. OnTextChangeAssetID casts this state value
                // straight to bool, so it has to exist before any text-change event arrives.
                SaveStateValue("InPopup", false);

                IWaterMeter waterMeter = NewComponent(m_WATERMETERMoniker) as IWaterMeter;
                if (waterMeter != null)
                {
                    this.CompList.Add(waterMeter, m_WATERMETER);
                }
                IMeterReading meterReading = NewComponent(m_METERREADINGMoniker) as IMeterReading;
                if (meterReading != null)
                {
                    this.CompList.Add(meterReading, m_METERREADING);
                }
                IAsset asset = NewComponent(m_ASSETMoniker) as IAsset;
                if (asset != null)
                {
                    this.CompList.Add(asset, m_ASSET);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Builds the first view: the tab title, then SetInitialValues, then the reading and
        /// register views chosen from the water meter's unit type. The meter is only loaded at this
        /// point when InitView(int) loaded it before opening the window. Otherwise the
        /// single-register views are the default.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            result += base.InitialLoad();

            if (result.IsSuccess)
            {
                result += SetViewTabTitle("Remove Meter");

                if (result.IsSuccess)
                {
                    result += SetInitialValues();
                }
            }
            if (result.IsSuccess)
            {

                // No null check here; this relies on SetDefaultValues having added the water meter
                // under this ID.
                IWaterMeter waterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);
                if (waterMeter.IsLoaded)
                {
                    if (waterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.DualMeterRegister))
                    {
                        // The stored flag records which pair of views is currently on the page.
                        // CheckRemovableMeterRegisterConfiguration compares a newly selected meter
                        // against it and only swaps views when the two differ.
                        SaveStateValue(m_SVDualConfiguration, true);
                        result += SwapView("uccUsageReading", PagePath + m_RemoveWaterMeterDualRegisterReading);
                        result += SwapView("uccRegisters", PagePath + _RemoveRegisterDualReading);
                    }
                    else
                    {
                        SaveStateValue(m_SVDualConfiguration, false);
                        result += SwapView("uccUsageReading", PagePath + m_RemoveWaterMeterSingleRegisterReading);
                        result += SwapView("uccRegisters", PagePath + _RemoveRegisterSingleReading);
                    }
                }
                else
                {
                    SaveStateValue(m_SVDualConfiguration, false);
                    result += SwapView("uccUsageReading", PagePath + m_RemoveWaterMeterSingleRegisterReading);
                    result += SwapView("uccRegisters", PagePath + _RemoveRegisterSingleReading);
                }
                // Resets the one-shot flag so the first ID typed by the user gets a full
                // configuration check in OnTextChangeAssetID.
                SaveStateValue(m_SVConfigurationAlreadyChecked, false);

            }
            if (result.IsSuccess)
            {
                // Hides the estimate templates when the user lacks the server license that
                // ShowHideControls checks.
                result += ShowHideControls(); 
            }
            return result;
        }



        /// <summary>
        /// Parameterless entry point: it only points the view at PageUrl and loads no data.
        /// </summary>
        public override Core.Result InitView()
        {
            Result result = Result.Success;

            result += base.SetViewPage(this.PageUrl);
                        
            return result;
        }

        /// <summary>
        /// Entry point for opening the page on a known asset. It loads the asset by key, stores its
        /// ID uppercased and trimmed as the selected ID (" wm7 " becomes "WM7"), then loads the
        /// water meter by the same key. The 1000 by 636 window opens only when both loads succeed
        /// and find data; otherwise only the Result reports the outcome.
        /// </summary>
        public Result InitView(int assetKey)
        {
            Result result = Result.Success;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            asset.AssetKey = assetKey;
            result += asset.LoadByKey();
            if (result.IsSuccess && !result.IsNoDataFound)
            {
                string assetID = asset.ID.ToUpper().Trim();
                // Storing the ID here means a later text-change event for the same ID compares
                // equal and does not reload or clear the fields.
                SaveStateValue(m_SVSelectedAssetId, assetID);

                IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
                waterMeter.AssetKey = assetKey;
                result += waterMeter.LoadByKey();
                if (result.IsSuccess && !result.IsNoDataFound)           
                {
                    result += OpenWindow(this.PageUrl, 1000, 636); 
                }
            }
            return result;
        }

        /// <summary>
        /// Full reset: ClearControlValues(true) also blanks service status, reason, reading source
        /// and the ready-to-bill and estimated checkboxes, and refills the removal date with the
        /// current time.
        /// </summary>
        public Result OnClickClear()
        {
            Result result = Result.Success;
            result += ClearControlValues(true);
            return result;
        }

        /// <summary>
        /// Closes the view through the base CloseView, passing true.
        /// </summary>
        public Result OnClickClose()
        {
            Result result = Result.Success;
            result += CloseView(true);
            return result;
        }

        /// <summary>
        /// Estimates the low or single register reading at the removal date. It loads the meter by
        /// the typed ID, requires an installed meter, and uses the first usage estimation setup. It
        /// fetches the previous reading, checks the consecutive-estimate rule, then asks the
        /// setup's default exchange/remove rule group for the estimated usage, passing false for
        /// the low register. The reading box receives the previous reading plus that usage, and the
        /// Estimated box is ticked.
        /// </summary>
        public Result OnClickEstimateReading()
        {
            Result result = Result.Success;
            IMeterReading meterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
            if (meterReading != null)
            {
                DateTime readingDate = NullDefault.DateTimeDefault;
                // The removal date doubles as the reading date, so the estimate is computed up to
                // the moment the meter comes off.
                result += GetFormControlValue(m_RemovalDate, ref readingDate);
                meterReading.ReadingDateTime = readingDate;
                String assetId = NullDefault.StringDefault;
                result += GetFormControlValue(m_AssetID, ref assetId);
                // An empty ID box leaves the string at its default, which shows the "enter a meter
                // ID" message next to the asset ID control.
                if (!assetId.Equals(NullDefault.StringDefault))
                {
                    meterReading.WaterMeter.ID = assetId.ToUpper().Trim();
                    result += meterReading.WaterMeter.LoadByID();
                    // A failed LoadByID shows no message here; the failing Result is simply
                    // returned to the caller.
                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound)
                        {
                            // Only an address key above 1 counts as installed here; any other
                            // value shows the NotInstalledAsset message on the asset ID box.
                            if(meterReading.WaterMeter.Address.AddressKey > 1)
                            {
                                IUsageEstimationSetupCollection usageEstimationSetupColl = NewComponent(m_USAGEESTIMATIONSETUPSMoniker, CurrentUser) as IUsageEstimationSetupCollection;
                                if (usageEstimationSetupColl != null)
                                {
                                    result += usageEstimationSetupColl.Load();
                                    if (result.IsSuccess)
                                    {
                                        if (usageEstimationSetupColl.Count > 0)
                                        {
                                            // Only the first setup in the collection is used, even
                                            // when several are loaded.
                                            IUsageEstimationSetup usageEstimationSetup = usageEstimationSetupColl[0] as IUsageEstimationSetup;
                                            double estimatedUsage = NullDefault.DoubleDefault;
                                            bool outOfRangeFlag = NullDefault.BoolDefault;
                                            String outOfRangeDesc = NullDefault.StringDefault;

                                            IUsageEstimateHistory usageEstimateHistory = NewComponent(m_USAGEESTIMATEHISTORYMoniker, CurrentUser) as IUsageEstimateHistory;

                                            // The previous reading is fetched through a second
                                            // reading component seeded with CopyFrom, and the
                                            // estimate adds to previousmeterReading.Reading rather
                                            // than to anything on meterReading.
                                            IMeterReading previousmeterReading = NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;
                                            result += previousmeterReading.CopyFrom(meterReading);
                                            result += previousmeterReading.GetPreviousReading(true);

                                            // The history component is only tested for null; a
                                            // null one stops the estimate with a ComponentIsNull
                                            // error.
                                            if (usageEstimateHistory != null)
                                            {
                                                Boolean maxConsecutiveConditionSuccess = NullDefault.BoolDefault;
                                                // The out flag decides the branch: when it comes
                                                // back false the estimate goes ahead, and when it
                                                // comes back true the InvalidEstimateReading message
                                                // box is shown instead.
                                                result += usageEstimationSetup.ValidateConsecutiveEstimateReadings(meterReading.WaterMeter.Address.AddressKey,
                                                                                                                    meterReading.WaterMeter.Position,
                                                                                                                    ref maxConsecutiveConditionSuccess);
                                                if (!maxConsecutiveConditionSuccess)
                                                {
                                                    result += usageEstimationSetup.DefaultExchangeRemoveRuleGroup.EvaluateEstimatedUsage(false,
                                                                                                                                        meterReading.WaterMeter.Address.AddressKey,
                                                                                                                                        meterReading.WaterMeter.Position,
                                                                                                                                        meterReading,
                                                                                                                                        ref estimatedUsage,
                                                                                                                                        ref outOfRangeFlag,
                                                                                                                                        ref outOfRangeDesc);
                                                    if (result.IsSuccess)
                                                    {
                                                        // Worked example: a previous reading of 1200 and an
                                                        // estimated usage of 35 put 1235 in the reading box.
                                                        result += SetControlValueContaining(m_Reading, previousmeterReading.Reading + estimatedUsage);
                                                        // The Estimated checkbox is found by substring match
                                                        // and ticked, so the saved reading is marked as
                                                        // estimated.
                                                        result += SetControlValueContaining("chkEstimated", true);
                                                    }
                                                }
                                                else
                                                {
                                                    result += DisplayMessage("InvalidEstimateReading", NullDefault.StringDefault);
                                                }
                                            }
                                            else
                                            {
                                                result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                                                     ResultSeverity.Error,
                                                                "UsageEstimateHistory component is null in OnClickEstimateReading().");
                                            }
                                        }
                                        else
                                        {
                                            // When no estimation setup exists, the user gets a
                                            // warning box built from a local string rather than an
                                            // error Result.
                                            String noEstimationSetupMsg = NullDefault.StringDefault;
                                            result += LoadLocalString(ref noEstimationSetupMsg, "NOESTIMATIONSetup");
                                            result += OpenMessageBox(noEstimationSetupMsg, CmdShowMessageBox.MessageBoxType.Warning);
                                        }
                                    }
                                    else
                                    {
                                        result += new Result(this, (int)ResultCodesApplet.FAILEDLoad,
                                                             ResultSeverity.Error,
                                                             "UsageEstimation Setup load failed in OnClickEstimateReading().");
                                    }
                                }
                                else
                                {
                                    result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                                        ResultSeverity.Error,
                                                        "MeterManagement.Water.UsageEstimationSetup component is null in OnClickEstimateReading().");
                                }
                            }
                            else
                            {
                                result += DisplayMessage("NotInstalledAsset", m_AssetID);
                            }
                        }
                        else
                        {
                            result += DisplayMessage("InvalidAssetId", m_AssetID);
                        }
                    }
                }
                else
                {
                    result += DisplayMessage("EnterMeterIDToEstimate", m_AssetID);
                }
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                     ResultSeverity.Error,
                                     "MeterReading component is null in OnClickEstimateReading().");
            }
            return result;
        }

        /// <summary>
        /// High-register twin of OnClickEstimateReading: the steps are the same, but the rule group
        /// is asked with true. The result goes into the high reading box, built on the previous
        /// reading's HighReading. For example, a previous high reading of 80 and an estimated usage
        /// of 12 give 92.
        /// </summary>
        public Result OnClickEstimateHighReading()
        {
            Result result = Result.Success;
            IMeterReading meterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
            if (meterReading != null)
            {
                DateTime readingDate = NullDefault.DateTimeDefault;
                result += GetFormControlValue(m_RemovalDate, ref readingDate);
                meterReading.ReadingDateTime = readingDate;

                String assetId = NullDefault.StringDefault;
                result += GetFormControlValue(m_AssetID, ref assetId);
                if (!assetId.Equals(NullDefault.StringDefault))
                {
                    meterReading.WaterMeter.ID = assetId.ToUpper().Trim();
                    result += meterReading.WaterMeter.LoadByID();
                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound)
                        {
                            if(meterReading.WaterMeter.Address.AddressKey > 1)
                            {
                                IUsageEstimationSetupCollection usageEstimationSetupColl = NewComponent(m_USAGEESTIMATIONSETUPSMoniker, CurrentUser) as IUsageEstimationSetupCollection;
                                if (usageEstimationSetupColl != null)
                                {
                                    result += usageEstimationSetupColl.Load();
                                    if (result.IsSuccess)
                                    {
                                        if (usageEstimationSetupColl.Count > 0)
                                        {
                                            IUsageEstimationSetup usageEstimationSetup = usageEstimationSetupColl[0] as IUsageEstimationSetup;
                                            double estimatedUsage = NullDefault.DoubleDefault;
                                            bool outOfRangeFlag = NullDefault.BoolDefault;
                                            String outOfRangeDesc = NullDefault.StringDefault;

                                            IUsageEstimateHistory usageEstimateHistory = NewComponent(m_USAGEESTIMATEHISTORYMoniker, CurrentUser) as IUsageEstimateHistory;
                                            IMeterReading previousmeterReading = NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;
                                            result += previousmeterReading.CopyFrom(meterReading);
                                            result += previousmeterReading.GetPreviousReading(true);

                                            if (usageEstimateHistory != null)
                                            {
                                                Boolean maxConsecutiveConditionSuccess = NullDefault.BoolDefault;
                                                result += usageEstimationSetup.ValidateConsecutiveEstimateReadings(meterReading.WaterMeter.Address.AddressKey,
                                                                                                                    meterReading.WaterMeter.Position,
                                                                                                                    ref maxConsecutiveConditionSuccess);
                                                if (!maxConsecutiveConditionSuccess)
                                                {
                                                    result += usageEstimationSetup.DefaultExchangeRemoveRuleGroup.EvaluateEstimatedUsage(true,
                                                                                                                                        meterReading.WaterMeter.Address.AddressKey,
                                                                                                                                        meterReading.WaterMeter.Position,
                                                                                                                                        meterReading,
                                                                                                                                        ref estimatedUsage,
                                                                                                                                        ref outOfRangeFlag,
                                                                                                                                        ref outOfRangeDesc);
                                                    if (result.IsSuccess)
                                                    {
                                                        // Only the high register box changes; the low
                                                        // reading box is left as it was.
                                                        result += SetControlValueContaining(m_HighReading, previousmeterReading.HighReading + estimatedUsage);
                                                        result += SetControlValueContaining("chkEstimated", true);
                                                    }
                                                }
                                                else
                                                {
                                                    result += DisplayMessage("InvalidEstimateReading", NullDefault.StringDefault);
                                                }
                                            }
                                            else
                                            {
                                                result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                                                     ResultSeverity.Error,
                                                                "UsageEstimateHistory component is null in OnClickEstimateHighReading().");
                                            }
                                        }
                                        else
                                        {
                                            String noEstimationSetupMsg = NullDefault.StringDefault;
                                            result += LoadLocalString(ref noEstimationSetupMsg, "NOESTIMATIONSetup");
                                            result += OpenMessageBox(noEstimationSetupMsg, CmdShowMessageBox.MessageBoxType.Warning);
                                        }
                                    }
                                    else
                                    {
                                        result += new Result(this, (int)ResultCodesApplet.FAILEDLoad,
                                                             ResultSeverity.Error,
                                                             "UsageEstimation Setup load failed in OnClickEstimateHighReading().");
                                    }
                                }
                                else
                                {
                                    result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                                        ResultSeverity.Error,
                                                        "MeterManagement.Water.UsageEstimationSetup component is null in OnClickEstimateHighReading().");
                                }
                            }
                            else
                            {
                                result += DisplayMessage("NotInstalledAsset", m_AssetID);
                            }
                        }
                        else
                        {
                            result += DisplayMessage("InvalidAssetId", m_AssetID);
                        }
                    }
                }
                else
                {
                    result += DisplayMessage("EnterMeterIDToEstimate", m_AssetID);
                }
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.ComponentIsNull,
                                     ResultSeverity.Error,
                                     "MeterReading component is null in OnClickEstimateHighReading().");
            }
            return result;
        }

        //Invoked when the removable asset popup button is clicked.
        public Result OnClickRemovableAssetPopup()
        {
            // Sets up and opens the meter picker: validation is switched off, the popup flag is
            // raised, and the typed ID, the "installed" filter and the asset type are passed
            // along.
            Result result = Result.Success;

            // Turns validation off so that opening the picker is not stopped by required fields
            // that are still empty on the form.
            this.PageValidationMode = PageValidationMode.NoValidation;

            // Suppresses OnTextChangeAssetID while the picker is open; OnRemovableAssetPopupClose
            // lowers the flag again.
            SaveStateValue("InPopup", true);

            String removableAssetId = NullDefault.StringDefault;
            result += GetFormControlValue(m_AssetID, ref removableAssetId);
            if (result.IsSuccess)
            {
                result += CallChildApplet(m_ASSETIDPOPUPMoniker, OnRemovableAssetPopupClose, removableAssetId, "installed", m_AssetType);
            }

            return result;
        }

        //called when the m_ASSETIDPOPUPMoniker window is closed.
        public Result OnRemovableAssetPopupClose(params Object[] p_SelectedRemovableAssetID)
        {
            // Handles the picker closing. A returned GridState means a row was chosen; anything
            // else is treated as a cancel.
            Result result = Result.Success;
            // Lowered first, so that text changes are processed again whatever path the rest of
            // this method takes.
            SaveStateValue("InPopup", false);

            if (p_SelectedRemovableAssetID != null)
            {
                int removableAssetKey = NullDefault.IntDefault;
                if (p_SelectedRemovableAssetID.Length > 0 && p_SelectedRemovableAssetID[0] is GridState)
                {
                    GridState gridState = p_SelectedRemovableAssetID[0] as GridState;
                    // Reads the first selected row only, by its "Asset.ID" and "Asset.AssetKey"
                    // cell names, so the picker grid must expose columns with exactly those names.
                    GridState.GridRow gridRow = gridState.SelectedRows[0];
                    Object removableAssetIDObject = gridRow.Cells["Asset.ID"].Value;
                    Object removableAssetKeyObject = gridRow.Cells["Asset.AssetKey"].Value;
                    if (removableAssetIDObject != null && removableAssetKeyObject != null)
                    {
                        String selectedRemovableAssetID = Converter.CastToString(removableAssetIDObject);
                        removableAssetKey = Converter.CastToInt(removableAssetKeyObject);

                        // Saving the picked ID as the selected one makes a following text-change
                        // event for that ID compare equal and skip its reload.
                        SaveStateValue(m_SVSelectedAssetId, selectedRemovableAssetID);
                        IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
                        if (asset != null)
                        {
                            asset.ID = selectedRemovableAssetID;
                        }
                        // If the page controls fail validation, focus goes back to the control
                        // that raised the event, and nothing is loaded or checked.
                        if (!ValidatePageControls())
                        {
                            result += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                            return result;
                        }
                        if (result.IsSuccess)
                        {
                            result += CheckRemovableMeterRegisterConfiguration();
                            // Raising the one-shot flag makes the next OnTextChangeAssetID that
                            // validates an ID skip its own configuration check, and that method
                            // then lowers the flag.
                            SaveStateValue(m_SVConfigurationAlreadyChecked, true);
                        }
                        // Fills address, position and installed date from the water meter loaded
                        // by the picked key.
                        result += SetRemovableAssetInformation(removableAssetKey);
                    }
                }
                else
                {
                    // Cancel path: the asset fields are cleared only when the ID box is empty; a
                    // typed ID is left in place.
                    String removableAssetId = NullDefault.StringDefault;
                    result += GetFormControlValue(m_AssetID, ref removableAssetId);
                    if (result.IsSuccess && removableAssetId.Equals(NullDefault.StringDefault))
                    {
                        result += ClearAssetInformations();
                    }
                }
                // The key stays at its default on the cancel path, so LoadAsset, which fills the
                // expiry controls, runs only after a real pick.
                if (result.IsSuccess && removableAssetKey != NullDefault.IntDefault)
                {
                    result += LoadAsset(removableAssetKey);
                }
            }
            return result;
        }

        public Result OnClickSave()
        {
            // Save runs the base page validation first, then RemoveAsset. The view is marked clean
            // only when the whole removal succeeds, so a failure leaves it dirty.
            Result result = Result.Success;

            if (ValidatePageControls())
            {
                result += RemoveAsset();
                if (result.IsSuccess)
                {
                    base.IsClean = true;
                }
            }
            return result;
        }

        public Result OnClickSetZeroReading()
        {
            Result result = Result.Success;
            // The clicked label's SourceID picks the register: the low "record zero" label ticks
            // the zero checkbox and writes "0" to the reading box, and the high label does the
            // same for the high register. Any other source changes nothing.
            if (VContext.SourceID.Contains(m_LBLRecordZeroReading))
            {
                result += SetControlValueContaining(m_chkZeroReading, true);
                result += SetControlValueContaining(m_Reading, "0");
            }
            else if (VContext.SourceID.Contains(m_LBLRecordZeroHighReading))
            {
                result += SetControlValueContaining(m_chkZeroHighReading, true);
                result += SetControlValueContaining(m_HighReading, "0");
            }

            return result;
        }

        //Invoked when the removable asset control value is modified.
        public Result OnTextChangeAssetID()
        {
            // Reacts to a new asset ID. When the ID differs from the stored one, it clears the old
            // meter's fields, stores the new ID and validates it. For a valid ID it checks the
            // register layout (unless the picker just did) and fills the expiry controls. An
            // emptied ID clears everything except the service status.
            Result result = Result.Success;

            // While the picker is open, text changes are ignored; the cast assumes the flag was
            // stored by SetDefaultValues.
            if ((bool)GetStateValue("InPopup") == true)
            {
                return result;
            }
           
            String removableAssetId = NullDefault.StringDefault;
            String prevSelectedRemovableAssetID = NullDefault.StringDefault;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            if (asset != null)
            {
                // The ID is read from the Asset component rather than from the form, and
                // uppercased and trimmed so it compares the same way InitView(int) stored it.
                removableAssetId = asset.ID.ToUpper().Trim();

                Object stateValue = GetStateValue(m_SVSelectedAssetId);
                if (stateValue != null)
                {
                    prevSelectedRemovableAssetID = Converter.CastToString(stateValue);
                }
                // An unchanged ID does nothing, which avoids clearing and reloading when the
                // picker or InitView already set the same value.
                if (!removableAssetId.Equals(prevSelectedRemovableAssetID))
                {
                    // Clearing and storing the new ID before validation means a rejected ID leaves
                    // blank fields rather than the previous meter's data.
                    result += ClearAssetInformations();
                    SaveStateValue(m_SVSelectedAssetId, removableAssetId);
                    if (!removableAssetId.Equals(NullDefault.StringDefault))
                    {
                        Boolean validAssetID = false;
                        result += ValidateRemovableAssetID(out validAssetID);
                        if (result.IsSuccess)
                        {
                            if (validAssetID)
                            {
                                // When the picker already ran the check, this branch skips it and
                                // lowers the flag, so the check is skipped only once.
                                Object stateVal = GetStateValue(m_SVConfigurationAlreadyChecked);
                                if (!(Boolean)stateVal)
                                {
                                    result += CheckRemovableMeterRegisterConfiguration();
                                }
                                else
                                {
                                    SaveStateValue(m_SVConfigurationAlreadyChecked, false);
                                }
                            }
                        }
                        if (result.IsSuccess)
                        {
                            if (validAssetID)
                            {
                                result += SetAssetInformation(asset);
                            }
                        }
                        else
                        {
                            // A failing validation Result gets an extra FAILEDOperation error
                            // added to it.
                            result += new Result(this, (int)ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Operation failed while calling ValidateRemovableAssetID() in OnTextChangeAssetId().");
                        }
                    }
                    else
                    {
                        // For an empty ID, ClearControlValues(false) keeps the service status code
                        // that waterMeter.Clear would otherwise reset.
                        result += ClearControlValues(false);
                    }
                }
            }
            else
            {
                result += new Result(this,
                     (int)ResultCodesApplet.NULLCompList,
                     ResultSeverity.Error, "Unable to load Asset object from Complist in OnTextChangeAssetId(). ");
            }

            return result;
        }

        public Result OnOpenMeterReaderCode()
        {
            Result result = Result.Success;

            // Opens the reader-code picker with the "Water" argument; the chosen code arrives in
            // OnWaterReaderPopUpClose.
            result += CallChildApplet("Welririx.AssetManagement.MeterReaderCodePopUpApplet", OnWaterReaderPopUpClose, "Water");

            return result;
        }

        public Result OnWaterReaderPopUpClose(params Object[] p_GridRowState)
        {
            // Copies the Code column of the first selected row into the reading's ReaderCode. A
            // cancel, or a result that is not a GridState, changes nothing.
            Result result = Result.Success;
            if (p_GridRowState != null && p_GridRowState.Length > 0)
            {
                GridState gridState = p_GridRowState[0] as GridState;
                if (gridState != null)
                {
                    GridState.GridRow gridRow = gridState.SelectedRows[0];

                    String code = gridRow.Cells.GetByInternalColumnID("Code").Value.ToString();
                    IMeterReading meterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
                    if (meterReading != null)
                    {
                        meterReading.ReaderCode.Code = code;
                    }
                }
            }

            return result;
        }

        public Result OnOpenMeterInfoViewer()
        {
            // Opens the meter info viewer only for an asset key above 1, so it does nothing before
            // a meter is selected.
            Result result = Result.Success;
            IAsset asset = CompList.GetById<IAsset>(m_ASSET);
            if (asset.AssetKey > 1)
            {
                result += CallChildApplet("Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", MeterInfoViewerClosed, asset.AssetKey);
            }
            return result;
        }

        public Result MeterInfoViewerClosed(params Object[] val)
        {
            // After the viewer closes, a fresh copy of the meter is loaded by the same key. If its
            // LastModifiedDateTime differs from the copy in CompList, the record changed while the
            // viewer was open, and the register layout is checked again.
            Result result = Result.Success;
            IWaterMeter waterMeterOld = CompList.GetById<IWaterMeter>(m_WATERMETER);
            IWaterMeter waterMeter = this.NewComponent<IWaterMeter>();
            waterMeter.AssetKey = waterMeterOld.AssetKey;
            result +=waterMeter.LoadByKey();

            if(result.IsSuccess && waterMeterOld.LastModifiedDateTime != waterMeter.LastModifiedDateTime)
            {
                result += CheckRemovableMeterRegisterConfiguration();
            }

            return result;

        }

        public Result RefreshChildComponents(params Object[] val)
        {
            // Rebuilds the components grid for the current asset; the callback arguments are not
            // used.
            Result result = Result.Success;

            result += LoadChildComponentsGrid();


            return (result);
        }

        #region Private Methods

        private Result DisplayMessage(String p_strMsgID, String p_strControlID)
        {
            // Loads a localized message by ID. With an empty control ID it opens a warning box;
            // otherwise it attaches the text as a validation message to that control's decorated
            // name. A failed lookup becomes UNABLEToReadResource, and a failed display adds
            // FAILEDOperation.
            Result result = Result.Success;
            String strMessage = NullDefault.StringDefault;
            result += Strings.LoadLocalString(ref strMessage, this, p_strMsgID);
            if (result.IsSuccess)
            {
                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    result += this.OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.Warning);
                }
                else
                {
                    result += this.Page.AddCommand(new CmdSetValidationMsg(this.GetDecoratedName(p_strControlID), strMessage));
                }
                if (!result.IsSuccess)
                {
                    result += new Result(this, (int)ResultCodesApplet.FAILEDOperation,
                        ResultSeverity.Error, "Display Message failed. in DisplayMessage().");
                }
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");
            }
            return result;
        }

        private Result GetFormControlValue(String p_strControlName, ref DateTime p_dtControlValue)
        {
            // Reads a date from a control. The posted value under the decorated name is used
            // first, and an empty string leaves the caller's default untouched. If there is no
            // posted value, the EditBox text is used, and only a missing control is reported, as
            // NOCONTROLFound. Convert.ToDateTime throws on text it cannot parse, so such input is
            // not turned into a Result.
            Result result = Result.Success;
            Object strControlvalue = this.GetControlValue(GetDecoratedName(p_strControlName));
            if (strControlvalue != null)
            {
                if (Converter.CastToString(strControlvalue).Length > 0)
                {
                    p_dtControlValue = Convert.ToDateTime(strControlvalue);
                }
            }
            else
            {
                EditBox editBox = this.FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editBox != null)
                {
                    if (!string.IsNullOrEmpty(editBox.Text)) p_dtControlValue = Convert.ToDateTime(editBox.Text);
                }
                else
                {
                    result += new Result(this,
                        (int)ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }
            return result;
        }

        private Result GetFormControlValue(String p_strControlName, ref String p_strControlValue)
        {
            // Unlike the other overloads, this one finds the posted value by substring match on
            // the undecorated name. It decorates the name only for the EditBox fallback, where
            // even empty text overwrites the caller's value.
            Result result = Result.Success;
            Object strControlvalue = this.GetControlValueContaining(p_strControlName);
            if (strControlvalue != null)
            {
                if (Converter.CastToString(strControlvalue).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(strControlvalue);
                }
            }
            else
            {
                EditBox ebox = this.FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (ebox != null)
                {
                    p_strControlValue = ebox.Text;
                }
                else
                {
                    result += new Result(this,
                        (int)ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in  GetFormControlValue().");
                }
            }
            return result;
        }

        private Result GetFormControlValue(String p_strControlName, ref Boolean p_bControlValue)
        {
            // Boolean variant: a non-empty posted value is turned into true or false with
            // StringToBoolean. It has no EditBox fallback, so a missing value is always reported
            // as NOCONTROLFound.
            Result result = Result.Success;
            Object strControlvalue = this.GetControlValue(GetDecoratedName(p_strControlName));
            if (strControlvalue != null)
            {
                if (Converter.CastToString(strControlvalue).Length > 0)
                {
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(strControlvalue));
                }
            }
            else
            {
                result += new Result(this,
                   (int)ResultCodesApplet.NOCONTROLFound,
                   ResultSeverity.Error,
                   "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
            }
            return result;
        }

        private Result GetFormControlValue(String p_strControlName, ref double p_dbControlValue)
        {
            // Numeric variant: the posted value is cast with CastToDouble. When nothing is posted,
            // the EditBox text is cast instead, even when it is empty.
            Result result = Result.Success;
            Object strControlvalue = this.GetControlValue(GetDecoratedName(p_strControlName));
            if (strControlvalue != null)
            {
                if (Converter.CastToString(strControlvalue).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(strControlvalue);
                }
            }
            else
            {
                EditBox editBox = this.FindControl(GetDecoratedName(p_strControlName)) as EditBox;
                if (editBox != null)
                {
                    p_dbControlValue = Converter.CastToDouble(editBox.Text);
                }
                else
                {
                    result += new Result(this,
                        (int)ResultCodesApplet.NOCONTROLFound,
                        ResultSeverity.Error,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
                }
            }
            return result;
        }

        private Result RemoveAsset()
        {
            // Performs the removal in order: read the removal date, run every input check, copy
            // the expiry values onto the meter, call the meter's RemoveAsset with the reading
            // component and the date, show RemoveSuccess, then clear the form and focus the asset
            // ID. Each step runs only while the Result is still successful.
            Result result = Result.Success;
            DateTime removalDate = NullDefault.DateTimeDefault;
            result += GetFormControlValue(m_RemovalDate, ref removalDate);
            if (result.IsSuccess)
            {
                Boolean bValid = false;
                result += ValidateUserInput(out bValid);
                if (result.IsSuccess)
                {
                    // A failed check returns a successful Result; the user has already been shown
                    // the messages from the validators.
                    if (bValid)
                    {
                        IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
                        if (waterMeter != null)
                        {

                            IMeterReading meterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
                            if (meterReading != null)
                            {
                                // The expiry values must be on the meter before RemoveAsset, since
                                // that call only receives the meter, the reading and the date.
                                result += GetExpireValuesFromControls(waterMeter);
                                if (result.IsSuccess)
                                {
                                    result += waterMeter.RemoveAsset(meterReading, removalDate);
                                }

                                if (result.IsSuccess)
                                {
                                    result += DisplayMessage("RemoveSuccess", NullDefault.StringDefault);
                                }
                                if (result.IsSuccess)
                                {
                                    // Passing false keeps the service status code for the next
                                    // removal, while the meter and asset components themselves are
                                    // cleared.
                                    result += this.ClearControlValues(false);
                                    result += this.Page.AddCommand(new CmdSetFocus(m_AssetID));
                                }
                            }
                            else
                            {
                                result += new Result(this,
                                     (int)ResultCodesApplet.NULLCompList,
                                     ResultSeverity.Error, "Unable to load MeterReading object from Complist in RemoveAsset().");
                            }
                        }
                        else
                        {
                            result += new Result(this,
                                  (int)ResultCodesApplet.NULLCompList,
                                  ResultSeverity.Error, "Unable to load WaterMeter object from Complist in RemoveAsset().");
                        }
                    }
                }
            }
            return result;
        }

        // Checks the registerconfiguration of the Removable AssetID.If the register configuration is different from the previous AssetID,
        // it  swaps the view to the appropriate approach.Also enables/Disables the UI controls as per the register configuration.
        private Result CheckRemovableMeterRegisterConfiguration()
        {
            // Loads the selected asset by ID and asset type, loads its meter, and sets dual when
            // the unit type is DualMeterRegister. The views are swapped only when that differs
            // from the stored flag. For example, a stored false followed by a dual meter swaps in
            // both dual views, re-runs ShowHideControls and stores true. ToChildApplets runs after
            // every successful meter load, whether or not the views were swapped.
            Result result = Result.Success;

            bool previousDualConfiguration = (bool)GetStateValue(m_SVDualConfiguration);
            bool presentDualConfiguration = false;
            IAsset asset = CompList.GetById<IAsset>(m_ASSET); 
            if (asset != null)
            {
                // The asset is reloaded from the stored selected ID rather than from the form, so
                // callers must store the ID before calling this.
                asset.ID = Converter.CastToString(GetStateValue(m_SVSelectedAssetId));
                asset.AssetType.AssetType = m_AssetType;
                result += asset.LoadAssetByIDandType();

                if (result.IsSuccess && asset.IsLoaded)
                {
                    IWaterMeter waterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);
                    if (waterMeter != null)
                    {
                        waterMeter.AssetKey = asset.AssetKey;
                        result += waterMeter.LoadByKey();
                        if (waterMeter.IsLoaded)
                        {
                            // Refreshes the removal date, reader, address and components grid for
                            // the newly loaded meter.
                            result += SetInitialValues();

                            if (waterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.DualMeterRegister))
                            {
                                presentDualConfiguration = true;
                            }
                            if (previousDualConfiguration != presentDualConfiguration)
                            {
                                if (presentDualConfiguration)
                                {
                                    result += SwapView("uccUsageReading", PagePath + m_RemoveWaterMeterDualRegisterReading);
                                    result += SwapView("uccRegisters", PagePath + _RemoveRegisterDualReading);
                                }
                                else
                                {
                                    result += SwapView("uccUsageReading", PagePath + m_RemoveWaterMeterSingleRegisterReading);
                                    result += SwapView("uccRegisters", PagePath + _RemoveRegisterSingleReading);
                                }
                                if (result.IsSuccess)
                                {
                                    result += this.ShowHideControls();
                                }
                                if (result.IsSuccess)
                                {
                                    // The new flag is stored only after a successful swap, so a
                                    // failed swap leaves the old flag and a later call tries the
                                    // swap again.
                                    SaveStateValue(m_SVDualConfiguration, presentDualConfiguration);
                                }
                                // Set only when the views actually changed.
                                PerformToWindow = true;
                            }

                            result += ToChildApplets();
                        }
                    }
                }
                else
                {
                    result += new Result(this, (int)ResultCodesApplet.FAILEDOperation,
                                        ResultSeverity.Error,
                                        "Unable to create Water Metr Object in CheckRemovableMeterRegisterConfiguration(). ");
                }
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.NULLCompList,
                                      ResultSeverity.Error,
                                      "Failed while retrieving the Reference of Asset Object from Complist in CheckRemovableMeterRegisterConfiguration(). ");
            }
            return result;
        }

        private Result ShowHideControls()
        {
            // When the current user lacks the named server license, both estimate templates are
            // hidden. A missing usage template is an error, but a missing high template is
            // ignored, because the single-register view has none.
            Result result = Result.Success;

            if (!CurrentUser.HasPurchasedServerLicense("Water Meter Management"))
            {
                TextTemplate usageReadingTemplate = this.FindControl("ttUsageReading") as TextTemplate;
                if (usageReadingTemplate != null)
                {
                    usageReadingTemplate.Visible = false;
                }
                else
                {
                    result += new Result(this, (int)ResultCodesApplet.NOCONTROLFound,
                                         ResultSeverity.Error,
                                         "Unable to find the Estimate Reading text template control in InitialLoad()");
                }

                TextTemplate highUsageReadingTemplate = this.FindControl("ttHighUsageReading") as TextTemplate;
                if (highUsageReadingTemplate != null)
                {
                    highUsageReadingTemplate.Visible = false;
                }
            }
            return result;
        }

        private Result ClearAssetInformations()
        {
            // Blanks only the meter detail fields, unticks expiry and disables the expiry boxes;
            // the ID, readings and components are left alone.
            Result result = Result.Success;
            result += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            result += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
            result += SetControlValueContaining(m_EXPIREASSETCheckBox, false);
            result += SetExpireAssetControlValues(false, NullDefault.StringDefault, NullDefault.DateTimeDefault);
            
            return result;
        }

        // clears the control values of the removable AssetId
        private Result ClearControlValues(bool p_bClear)
        {
            // With p_bClear true everything resets, including service status and the reading
            // metadata, and SetInitialValues refills the defaults. With false the service status
            // code read before waterMeter.Clear is written back, so it carries over to the next
            // meter.
            Result result = Result.Success;
            String strReturnCode = NullDefault.StringDefault;
            // Clear Removable AssetId Information.

            IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            result += SetControlValueContaining(m_AssetID, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Address, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Position, NullDefault.StringDefault);
            result += SetControlValueContaining(m_InstalledDate, NullDefault.StringDefault);
            result += SetControlValueContaining(m_Reading, 0);
            result += SetControlValueContaining(m_chkZeroReading, false);
            result += SetControlValueContaining("ebFieldNotes", NullDefault.StringDefault);
            
            // High register controls are reset only in the dual layout, since only then are they
            // on the page.
            if ((bool)GetStateValue(m_SVDualConfiguration))
            {
                result += SetControlValueContaining(m_HighReading, 0);
                result += SetControlValueContaining(m_chkZeroHighReading, false);
            }

            if (result.IsSuccess)
            {
                result += SetControlValueContaining(m_EXPIREASSETCheckBox, false);
                result += SetControlValueContaining("ebReaderCode", NullDefault.StringDefault);

                if (waterMeter != null)
                {
                    // Captured before Clear so the else branch below can restore it.
                    strReturnCode = waterMeter.ServiceStatus.Code;
                    result += waterMeter.Clear();
                }
                IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
                if (asset != null)
                {
                    result += asset.Clear();
                }
            }
            if (p_bClear)
            {
                result += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
                result += SetControlValueContaining("ebReason", NullDefault.StringDefault);
                result += SetControlValueContaining("ebReadingSource", NullDefault.StringDefault);
                result += SetControlValueContaining("chkReadyToBill", false);
                result += SetControlValueContaining("chkEstimated", false);
                result += SetInitialValues();
            }
            else
            {
                waterMeter.ServiceStatus.Code = strReturnCode;
            }
            // Emptying the stored ID makes the next typed ID count as a change in
            // OnTextChangeAssetID.
            this.SaveStateValue(m_SVSelectedAssetId, NullDefault.StringDefault);
            // Clear Child
            String gridControl = GetDecoratedName("gComponents");
            if (gridControl != null)
            {
                // The components grid is emptied through its posted GridState when one exists.
                GridState grid = (GridState)this.GetControlValue(gridControl);

                if (grid != null)
                {
                    grid.ClearData();
                }
            }

            //clear key controls.
            if (GetStateValue<bool>(m_SVDualConfiguration))
            {
                String controlId0 = GetDecoratedName("ACRemovedHighReg_SearchEdit_ebID");
                result += SetControlValueContaining(controlId0, NullDefault.StringDefault);

                String controlId = GetDecoratedName("ACRemovedLowReg_SearchEdit_ebID");
                result += SetControlValueContaining(controlId, NullDefault.StringDefault);
            }
            else
            {
                String controlId = GetDecoratedName("ACRemovedLowReg_SearchEdit_ebID");
                result += SetControlValueContaining(controlId, NullDefault.StringDefault);
            }

            String controlId1 = GetDecoratedName("ACMeterComp_SearchEdit_ebID");
            result += SetControlValueContaining(controlId1, NullDefault.StringDefault);
            
            return result;
        }

        private Result SetBindPropertyForEditBox(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            // Points an edit box at a bound property and moniker. A missing control is reported as
            // NOCONTROLFound rather than thrown.
            Result result = Result.Success;

            EditBox editBox = this.FindControl(p_strControlId) as EditBox;
            if (editBox != null)
            {
                editBox.Bind = p_strBindProperty;
                editBox.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }
            return result;
        }

        private Result SetBindPropertyForCheckBox(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            // Checkbox version of SetBindPropertyForEditBox, with the same NOCONTROLFound
            // reporting.
            Result result = Result.Success;
            CheckBox chkbox = this.FindControl(p_strControlId) as CheckBox;
            if (chkbox != null)
            {
                chkbox.Bind = p_strBindProperty;
                chkbox.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForCheckBox().");
            }
            return result;
        }

        private Result SetInitialValues()
        {
            // Fills the per-removal defaults. The removal date becomes the current local time
            // formatted as short date, a space and short time. The reading's reader becomes the
            // current employee, the address is shown if the meter is loaded, and the components
            // grid is rebuilt.
            Result result = Result.Success;
            DateTime trxDateTime = DateTime.Now;
            String strTrxDateTime = SysConfig.FormatToShortDateString(trxDateTime) + " " + SysConfig.FormatToShortTimeString(trxDateTime);

            // When the EditBox object is present its Text is set directly; otherwise the value is
            // pushed through SetControlValueContaining.
            EditBox controlObj = this.FindControl(GetDecoratedName(m_RemovalDate)) as EditBox;
            if (controlObj != null)
            {
                controlObj.Text = strTrxDateTime;
            }
            else
            {
                result += SetControlValueContaining(m_RemovalDate, strTrxDateTime);
            }

            IMeterReading meterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
            if (meterReading != null)
            {
                meterReading.ReadBy.EmployeeID = CurrentUser.Employee.EmployeeID;
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterReading object in CompList() in SetInitialValues().");
            }

            IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (waterMeter.IsLoaded)
            {
                String address = NullDefault.StringDefault;
                result += waterMeter.Address.AsString(ref address);
                result += SetControlValue(m_Address, address);
            }
            result += LoadChildComponentsGrid();
            return result;
        }

        //Retrieves the removable meter information corresponding to <code>p_iAssetKey</code> and set the controls.
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            // Loads the meter by key and shows its address, position and installed date. The
            // service status code held before the load is put back afterwards, so the user's
            // choice survives the load whatever the load set. No data and load failures come back
            // as NODATAFound and FAILEDLoad errors.
            Result result = Result.Success;
            IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (waterMeter != null)
            {
                String strReturnCode = waterMeter.ServiceStatus.Code;
                waterMeter.AssetKey = p_iAssetKey;
                result += waterMeter.LoadByKey();

                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {
                        String address = NullDefault.StringDefault;
                        result += waterMeter.Address.AsString(ref address);
                        result += SetControlValue(m_Address, address);
                        result += SetControlValueContaining(m_Position, waterMeter.Position);
                        result += SetControlValueContaining(m_InstalledDate, waterMeter.InstalledDate);

                        waterMeter.ServiceStatus.Code = strReturnCode;
                    }
                    else
                    {
                        result += new Result(this,
                        (int)ResultCodesApplet.NODATAFound,
                        ResultSeverity.Error, "No data found against" + waterMeter.AssetKey + " in SetRemovableAssetInformation().");
                    }
                }
                else
                {
                    result += new Result(this, (int)ResultCodesApplet.FAILEDLoad,
                                        ResultSeverity.Error,
                                        "Failed while loading Water Meter object in SetRemovableAssetInformation()");
                }
            }
            else
            {
                result += new Result(this,
                    (int)ResultCodesApplet.FAILEDOperation,
                    ResultSeverity.Error, "WaterMeter New object is not Created in SetRemovableAssetInformation().");
            }
            return result;
        }

        /*This Function Validates The Removable Asset ID. 
		  1)Whether it is Exists or not.
		  2)Whether it should be Installed Or not */
        private Result ValidateRemovableAssetID(out bool p_bValidAssetID)
        {
            // The ID already set on the Asset component is looked up together with the asset type.
            // A found asset fills the meter fields, then counts as valid only if its address key
            // is above 1 and its meter is not out for an activity. Every other outcome leaves the
            // out value false, and a message is shown for not found, not installed or out for
            // activity.
            Result result = Result.Success;
            Boolean bValid = false;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
            IWaterMeter waterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (asset != null)
            {
                asset.AssetType.AssetType = m_AssetType;
                result += asset.LoadAssetByIDandType();
                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {
                        // This also loads the water meter component by the same key, which the
                        // IsOutForActivity test below relies on.
                        result += SetRemovableAssetInformation(asset.AssetKey);

                        if ((asset.Address.AddressKey > 1))
                        {
                            bValid = true;
                        }
                        else
                        {
                            result += DisplayMessage("NotInstalledAsset", m_AssetID);
                        }

                        if (result.IsSuccess)
                        {
                            if (bValid && waterMeter.IsOutForActivity)
                            {
                                result += DisplayMessage("OutForActivity", m_AssetID);
                                bValid = false;
                            }
                        }
                    }
                    else
                    {
                        result += DisplayMessage("InvalidAssetId", m_AssetID); 
                    }
                }
                else
                {
                    result += new Result(this,
                             (int)ResultCodesApplet.FAILEDLoad,
                             ResultSeverity.Error, "Load Failed for particular AssetType ValidatesRemovedAssetUnitId()");
                }
            }
            else
            {
                result += new Result(this, (int)ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while reading from Complist in ValidatesRemovedAssetUnitId().");
            }
            p_bValidAssetID = bValid;
            return result;
        }


        /*This Function Validates The User Input. 
		    1)Whether Removable AssetId is valid Or Not.
            3)Removaldate  Validation.Removaldate should be greater than Installeddate
		    4)High and Low Register Readings (Hard Code Validatations)	*/
        private Result ValidateUserInput(out Boolean p_bValid)
        {
            // All checks are ANDed into one flag, and each runs only while the Result is still
            // successful. Example: a valid meter and date, a low reading of 0 and an unticked zero
            // box give false, with the SetZeroReading message. The high register is checked only
            // in the dual layout, and the expiry date only when the expire box is ticked.
            Result result = Result.Success;
            Boolean bValid = true;
            Boolean bTempValid = false;

            result += ValidateRemovableAssetID(out bTempValid);
            bValid &= bTempValid;
            if (result.IsSuccess)
            {
                // 3)Removaldate  Validation.Removaldate should be greater than Installeddate
                result += ValidateRemovalDate(out bTempValid);
                bValid &= bTempValid;
            }
            if (result.IsSuccess && (bool)GetStateValue(m_SVDualConfiguration))
            {
                result += ValidateZeroReading(m_HighReading, out bTempValid);
                bValid &= bTempValid;
            }
            if (result.IsSuccess)
            {
                result += ValidateZeroReading(m_Reading, out bTempValid);
                bValid &= bTempValid;
            }
            if (result.IsSuccess)
            {
                Boolean bChkExpire = NullDefault.BoolDefault;
                result += GetFormControlValue(m_EXPIREASSETCheckBox, ref bChkExpire);
                if (result.IsSuccess)
                {
                    if (bChkExpire)
                    {
                        result += ValidateExpireDate(out bTempValid);
                        bValid &= bTempValid;
                    }
                }
            }
            p_bValid = bValid;
            return result;
        }

        private Result ValidateExpireDate(out Boolean bValid)
        {
            // Only calendar dates are compared. An expiry on the same day as the removal is valid
            // whatever the times are, and an earlier day shows InvalidExpireDate on the expiry
            // box.
            Result result = Result.Success;
            bValid = false;
            DateTime ExpireDate = NullDefault.DateTimeDefault;
            DateTime removalDate = NullDefault.DateTimeDefault;
            result += GetFormControlValue(m_RemovalDate, ref removalDate);
            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref ExpireDate);
            if (result.IsSuccess)
            {
                if (ExpireDate.Date.CompareTo(removalDate.Date) >= 0)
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

        private Result ValidateRemovalDate(out bool p_bValidRemovalDate)
        {
            // Compares the full date and time: the removal must be strictly later than the
            // installed date. An identical value is rejected with InvalidRemovedate, and a blank
            // installed date stays at its default.
            Result result = Result.Success;
            bool bValid = false;
            DateTime installedDate = NullDefault.DateTimeDefault;
            DateTime removalDate = NullDefault.DateTimeDefault;
            result += GetFormControlValue(m_RemovalDate, ref removalDate);

            if (result.IsSuccess)
            {
                result += GetFormControlValue(m_InstalledDate, ref installedDate);

                if (result.IsSuccess)
                {
                    int compResult = removalDate.CompareTo(installedDate);
                    if (compResult == 1)
                    {
                        bValid = true;
                    }
                    else
                    {
                        result += DisplayMessage("InvalidRemovedate", m_RemovalDate);
                    }
                }
            }
            p_bValidRemovalDate = bValid;
            return result;
        }

        private Result ValidateZeroReading(String p_strControlId, out bool p_bValidZeroReading)
        {
            // A register passes when its zero box is ticked or its reading is non-zero. Example:
            // in the dual layout, a high reading of 0 with the box unticked shows
            // SetZeroHighRegisterReading on that control. A control ID matching neither register
            // returns false without a message.
            Result result = Result.Success;
            Boolean bValid = false;
            Boolean bChkReading = NullDefault.BoolDefault;
            Double dbReading = NullDefault.DoubleDefault;

            if (p_strControlId.Equals(m_Reading))
            {
                result += GetFormControlValue(m_chkZeroReading, ref bChkReading);
                result += GetFormControlValue(m_Reading, ref dbReading);
            }
            else if (p_strControlId.Equals(m_HighReading))
            {
                result += GetFormControlValue(m_chkZeroHighReading, ref bChkReading);
                result += GetFormControlValue(m_HighReading, ref dbReading);
            }

            if (result.IsSuccess)
            {
                if (bChkReading || dbReading != 0)
                {
                    bValid = true;
                }
                else
                {
                    if ((bool)GetStateValue(m_SVDualConfiguration))
                    {
                        if (p_strControlId.Equals(m_HighReading))
                        {
                            result += DisplayMessage("SetZeroHighRegisterReading", p_strControlId);
                        }
                        else
                        {
                            result += DisplayMessage("SetZeroLowRegisterReading", p_strControlId);
                        }
                    }
                    else
                    {
                        result += DisplayMessage("SetZeroReading", p_strControlId);
                    }
                }
            }
            p_bValidZeroReading = bValid;

            return result;
        }

        public Result OnCheckChangeExpireAsset()
        {
            // When the box is ticked and the asset has no stored expiry (blank employee and
            // default date), it suggests the current employee and the removal date. A stored
            // expiry is shown as it is. Unticking passes empty values, which blank and disable the
            // expiry boxes.
            Result result = Result.Success;
            Boolean checkBoxVal = NullDefault.BoolDefault;
            String expiredBy = NullDefault.StringDefault;
            DateTime expiredDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_EXPIREASSETCheckBox, ref checkBoxVal);

            if (result.IsSuccess)
            {
                if (checkBoxVal)
                {
                    IAsset asset = CompList.GetByID(m_ASSET) as IAsset;
                    if (asset != null)
                    {
                        if (asset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault) && asset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) == 0)
                        {
                            expiredBy = CurrentUser.Employee.EmployeeID;
                            result += GetFormControlValue(m_RemovalDate, ref expiredDate);
                        }
                        else
                        {
                            expiredBy = asset.ExpiredBy.EmployeeID;
                            expiredDate = asset.ExpireDate;
                        }
                    }
                    else
                    {
                        result += new Result(this,
                                     (int)ResultCodesApplet.NULLCompList,
                                     ResultSeverity.Error, "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }
            }

            if (result.IsSuccess)
            {
                result += SetExpireAssetControlValues(checkBoxVal, expiredBy, expiredDate);
            }
            return result;
        }

        public Result OnClickExpiredBy()
        {
            // Opens the generic employee search keyed on EmployeeID; the selection comes back
            // through OnCloseExpiredBy.
            Result result = Result.Success;
            String sExpiredBy = NullDefault.StringDefault;
            result += GetFormControlValue(GetDecoratedName(m_EXPIREDBYEditBox), ref sExpiredBy);
            if (result.IsSuccess)
            {
                result += OpenGenericSearchWindow(OnCloseExpiredBy, true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }
            return result;
        }

        public Result OnCloseExpiredBy(params Object[] p_objEmployee)
        {
            // Writes the selected grid key into the expired-by box; a cancel or a non-grid result
            // leaves the box unchanged.
            Result result = Result.Success;

            if (p_objEmployee != null && p_objEmployee.Length > 0 && p_objEmployee[0] is GridState)
            {
                result += SetControlValue(m_EXPIREDBYEditBox, ((GridState)p_objEmployee[0]).SelectedKey);
            }
            return result;
        }

        private Result GetExpireValuesFromControls(IWaterMeter p_objWaterMeter)
        {
            // Copies the expiry boxes onto the meter's Asset and then mirrors them onto the meter
            // itself, so both carry the same values into RemoveAsset. Blank boxes leave the
            // defaults, which write no expiry.
            Result result = Result.Success;
            String expiredBy = NullDefault.StringDefault;
            DateTime expireDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_EXPIREDBYEditBox, ref expiredBy);
            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref expireDate);

            if (result.IsSuccess)
            {
                p_objWaterMeter.Asset.ExpiredBy.EmployeeID = expiredBy;
                p_objWaterMeter.Asset.ExpireDate = expireDate;
            }

            if (result.IsSuccess)
            {
                p_objWaterMeter.ExpireDate = p_objWaterMeter.Asset.ExpireDate;
                result += p_objWaterMeter.ExpiredBy.CopyFrom(p_objWaterMeter.Asset.ExpiredBy);
            }

            return result;
        }

        private Result LoadAsset(int p_iAssetKey)
        {
            // Loads the asset by key and, when that succeeds, sets the expiry checkbox and boxes
            // from it.
            Result result = Result.Success;
            IAsset asset = CompList.GetByID(m_ASSET) as IAsset;

            if (asset != null)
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
                result += new Result(this,
                                     (int)ResultCodesApplet.NULLCompList,
                                     ResultSeverity.Error, "Unable to load Asset object from Complist in LoadAsset(). ");

            }
            return result;
        }

        private Result SetExpireAssetControlValues(Boolean p_bEnable, String p_sExpiredBy, DateTime p_dExpiredDate)
        {
            // Enabled and required are always switched together, so a disabled box is never
            // required. A default date is shown as empty text; any other date as a short date.
            Result result = Result.Success;
            result += SetControlAttribute(GetDecoratedName(m_EXPIREDBYEditBox), "enabled", p_bEnable);
            result += SetControlAttribute(GetDecoratedName(m_EXPIREDBYEditBox), "Required", p_bEnable);
            result += SetControlValue(m_EXPIREDBYEditBox, p_sExpiredBy);

            result += SetControlAttribute(GetDecoratedName(m_EXPIREDDATEEditBox), "enabled", p_bEnable);
            result += SetControlAttribute(GetDecoratedName(m_EXPIREDDATEEditBox), "Required", p_bEnable);
            result += SetControlValue(m_EXPIREDDATEEditBox, p_dExpiredDate == NullDefault.DateTimeDefault ? NullDefault.StringDefault : p_dExpiredDate.ToShortDateString());
            return result;
        }

        private Result SetAssetInformation(IAsset p_objAsset)
        {
            // The box is ticked only when both an expiring employee and a non-default expiry date
            // are stored; if either is missing, all expiry fields are shown empty.
            Result result = Result.Success;
            Boolean bChkExpire = NullDefault.BoolDefault;
            String expiredBy = NullDefault.StringDefault;
            DateTime expiredDate = NullDefault.DateTimeDefault;
            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault) && p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) != 0)
            {
                bChkExpire = true;
                expiredBy = p_objAsset.ExpiredBy.EmployeeID;
                expiredDate = p_objAsset.ExpireDate;
            }
            result += SetControlValue(m_EXPIREASSETCheckBox, bChkExpire);
            if (result.IsSuccess)
            {
                result += SetExpireAssetControlValues(bChkExpire, expiredBy, expiredDate);
            }
            return result;
        }

        protected Core.Result LoadChildComponentsGrid()
        {
            // Builds a three-column table of the components whose master is the selected asset,
            // and does so only for an asset key above 1. The column names must match the grid's
            // columns. A Grid control, when found, takes the data; otherwise the posted GridState
            // is emptied and refilled.
            Core.Result result = Core.Result.Success;
	        DataTable assetTable = new DataTable();
	        assetTable.Columns.Add("gcAssetKey", typeof(int));
	        assetTable.Columns.Add("gcID", typeof(string));
	        assetTable.Columns.Add("gcDesc", typeof(string));

            IAsset asset = CompList.GetById<IAsset>(m_ASSET);
            if (asset != null && asset.AssetKey > 1)
            {
                IWaterMeterComponentCollection components = NewComponent<IWaterMeterComponentCollection>();
                components.MasterComponent = asset.AssetKey;
                result += components.Load();

                if (components.Count > 0)
                {
                    foreach (IWaterMeterComponent couple in components)
                    {

                        assetTable.Rows.Add(new Object[] { couple.AssetKey, couple.ID.ToString(), couple.UnitDesc.ToString() });
                    }
                }

                Grid grid = (Grid)FindControl("gComponents");
                if (grid != null)
                {
                    grid.AddData(assetTable, false);
                }
                else
                {
                    String gridControl = GetDecoratedName("gComponents");
                    if (gridControl != null)
                    {
                        GridState gridState = (GridState)this.GetControlValue(gridControl);
                        if (gridState != null)
                        {
                            gridState.ClearData();
                            gridState.AddData(assetTable, false);
                        }
                    }
                }


            }
            return result;
        }
        #endregion Private Methods

        protected override void CleanUpStateSettings()
        {
            // Removes the four state values this class uses before the base cleanup runs, so a
            // reopened page starts from SetDefaultValues and InitialLoad again.
            this.ClearStateValue(m_SVSelectedAssetId);
            this.ClearStateValue(m_SVConfigurationAlreadyChecked);
            this.ClearStateValue(m_SVDualConfiguration);
            this.ClearStateValue("InPopup");
            base.CleanUpStateSettings();
        }
    }

}
