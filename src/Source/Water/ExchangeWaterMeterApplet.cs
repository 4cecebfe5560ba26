/*
 * Runs the Exchange Meter page, where a user removes an installed water meter and installs another
 * in its place, or replaces only the old meter's registers, meter component or child components.
 * SetDefaultValues registers six components in CompList: an asset, a water meter and a meter
 * reading for each side. They sit under fixed keys that both the handlers and the controls' bind
 * paths use, so SetDefaultValues must run before InitialLoad or any event. InitialLoad and the
 * asset ID handlers pick single or dual register views for each side from the meter's unit type
 * configuration and record that choice in view state. GetControlsAndSetBindProperty,
 * ValidateUserInput and ValidateZeroReading read that state back. Exchange requests pass through
 * ValidateUserInput and then call ExchangeAsset, ExchangeRegister, ExchangeComponent or
 * ExchangeChildComponents on the removed meter, after which ClearControlValues resets the form for
 * the next exchange.
 */
using System;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.MeterManagement.Water;
using Welririx.Resources;
using Welririx.Core.AccessControl;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Exchange Water Meter Applet.
    /// </summary>
    public class ExchangeWaterMeterApplet : VisualApplet
    {
        #region Constants and Members

        /// <summary>
        /// CompList key of the water meter being installed. The same text begins bind paths such as
        /// BindedInstallableWaterMeter.InstalledDate in GetControlsAndSetBindProperty, so the key
        /// and those paths must change together.
        /// </summary>
        private const string m_BIND_INSTALLABLEMETER = "BindedInstallableWaterMeter";
        /// <summary>
        /// CompList key of the water meter being taken out. Bind paths beginning
        /// BindedRemovableWaterMeter refer to the object stored under this key, and most handlers
        /// fetch it to decide which layout or checkboxes apply.
        /// </summary>
        private const string m_BIND_REMOVABLEMETER = "BindedRemovableWaterMeter";
        /// <summary>
        /// CompList key of the reading recorded against the outgoing meter. The estimate handlers
        /// also load the meter to be estimated through this reading's WaterMeter, and bind paths
        /// beginning RemovableMeterReading point at it.
        /// </summary>
        private const string m_REMOVABLEASSETMETERREADING = "RemovableMeterReading";
        /// <summary>
        /// CompList key of the reading for the incoming meter. Its ReadBy and Source, bound to the
        /// Exchanged By and Reading Source boxes, are copied onto the removed reading before a
        /// register exchange.
        /// </summary>
        private const string m_INSTALLABLEASSETMETERREADING = "InstallableMeterReading";
        /// <summary>
        /// CompList key of the asset record for the incoming meter. ValidateInstallableAssetUnitId
        /// loads it by ID and type, and LoadInstallableAssetByAssetKey then uses its AssetKey to
        /// load the meter passed to ExchangeAsset.
        /// </summary>
        private const string m_INSTALLABLEASSET = "InstallableAsset";
        /// <summary>
        /// CompList key of the asset record for the outgoing meter. Its ID is bound to the
        /// removable asset box, and its expiry fields drive the Expire Asset controls through
        /// LoadAsset and SetAssetInformation.
        /// </summary>
        private const string m_REMOVABLEASSET = "RemovableAsset";
        /// <summary>
        /// Moniker strings passed to NewComponent to create components and set as the Moniker of
        /// bound controls. Each must match the component type named in the bind path it is paired
        /// with.
        /// </summary>
        private const string m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        private const string m_METERREADINGMoniker = "Welririx.AssetManagement.Water.MeterReading";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_LOCATIONHISTMoniker = "Welririx.AssetManagement.LocationHistory";
        /// <summary>
        /// Moniker of the usage estimation setup collection. The estimate handlers load all setups
        /// but use only the first entry.
        /// </summary>
        private const string m_USAGEESTIMATIONSETUPSMoniker = "Welririx.MeterManagement.Water.UsageEstimationSetupCollection";
        private const string m_USAGEESTIMATEHISTORYMoniker = "Welririx.MeterManagement.Water.UsageEstimateHistory";
        /// <summary>
        /// Moniker of the asset lookup popup opened by both asset popup handlers. It receives the
        /// typed ID, an install state filter ("Installed" or "UnInstalled") and m_AssetType.
        /// </summary>
        private const string m_ASSETIDMoniker = "Welririx.AssetManagement.AssetControl_GenericApplet";
        private const string m_WaterApplet = "Welririx.AssetManagement.Water.WaterMeterReaderCodeApplet";

        /// <summary>
        /// Page path appended to PagePath to form PageUrl. InitView uses it both to set the view
        /// page and to open the popup window.
        /// </summary>
        private const string m_EXCHANGEMETERPAGEURL = "/WaterMeter/ExchangeWaterMeter.aspx";

        /// <summary>
        /// User control paths swapped into the removed and installed meter containers. Each side
        /// has a Single and a Dual variant, chosen to match the dual configuration flag stored for
        /// that side.
        /// </summary>
        private const string m_REMOVEDSingleMeter = "/WaterMeter/RemovedSingleMeter.ascx";
        private const string m_REMOVEDDualMeter = "/WaterMeter/RemovedDualMeter.ascx";
        private const string m_INSTALLEDSingleMeter = "/WaterMeter/InstalledSingleMeter.ascx";
        private const string m_INSTALLEDDualMeter = "/WaterMeter/InstalledDualMeter.ascx";

        /// <summary>
        /// Register and child component views. _InstalledChildComponents is the default content of
        /// the uccExchangeComponents container, and _ExchangeChildComponents replaces it while
        /// child components are being exchanged.
        /// </summary>
        private const string _InstalledSingleRegister = "/WaterMeter/InstalledSingleRegister.ascx";
        private const string _InstalledDualRegister = "/WaterMeter/InstalledDualRegister.ascx";
        private const string _InstalledChildComponents = "/WaterMeter/InstalledChildComponents.ascx";
        private const string _ExchangeChildComponents = "/WaterMeter/ExchangeChildComponents.ascx";
        private const string _RemovedSingleRegister = "/WaterMeter/RemovedSingleRegister.ascx";
        private const string _RemovedDualRegister = "/WaterMeter/RemovedDualRegister.ascx";

        /// <summary>
        /// State keys kept across requests. The two Selected keys hold the last accepted asset ID
        /// on each side, so the text change handlers can tell a real change from a repeated event.
        /// The DualConfiguration keys record whether each side currently shows the dual register
        /// layout.
        /// </summary>
        private const string m_SVSelectedRemovableAssetId = "SelectedRemovableAssetId";
        private const string m_SVSelectedInstallableAssetId = "SelectedInstallableAssetId";
        private const string m_SVRemovedMeterDualConfiguration = "RemovedMeterDualConfiguration";
        private const string m_SVInstalledMeterDualConfiguration = "InstalledMeterDualConfiguration";
        /// <summary>
        /// The installed Checked flag marks that the installed side's configuration was just set by
        /// a popup or create flow. The next OnTextChangeInstallableAssetId then skips its own
        /// configuration check once and resets the flag.
        /// </summary>
        private const string m_SVRemovedMeterDualConfigurationChecked = "RemovedMeterDualConfigurationChecked";
        private const string m_SVInstalledMeterDualConfigurationChecked = "InstalledMeterDualConfigurationChecked";

        /// <summary>
        /// Passed to the asset lookups and to LoadAssetByIDandType, so asset IDs of other types are
        /// reported as invalid rather than loaded.
        /// </summary>
        private const int m_AssetType = 42; //Corresponds to Asset Types named Water Meter

        //EditBox
        private const string m_InstallableAssetReading = "ebInstallableAssetReading";
        /// <summary>
        /// Short control IDs. The code resolves them through GetDecoratedName or through the
        /// Containing variants of the control helpers before reading or writing the control.
        /// </summary>
        private const string m_InstallableAssetHighReading = "ebInstallableAssetHighReading";

        //CheckBox
        private const string m_InstallableAssetZeroReading = "chkInstallableAssetZeroReading";
        /// <summary>
        /// Zero reading checkboxes. When one is checked, ValidateZeroReading accepts 0 in the
        /// matching reading box. The zero reading link handlers tick the checkbox and write "0"
        /// into the box together.
        /// </summary>
        private const string m_InstallableAssetZeroHighReading = "chkInstallableAssetZeroHighReading";
        private const string m_RemovableAssetZeroReading = "chkRemovableAssetZeroReading";
        private const string m_RemovableAssetZeroHighReading = "chkRemovableAssetZeroHighReading";

        // GenericSearchEdit
        private const string m_InstallableAssetId = "ebInstallableAssetId";
        /// <summary>
        /// Asset ID search edits for each side. They are bound to InstallableAsset.ID and
        /// RemovableAsset.ID, which the text change handlers read back to detect a new selection.
        /// </summary>
        private const string m_RemovableAssetId = "ebRemovableAssetId";

        // EditBox
        private const string m_RemovableAssetReading = "ebRemovableAssetReading";
        /// <summary>
        /// High register reading boxes. GetControlsAndSetBindProperty binds them, and
        /// ValidateUserInput checks them, only while the dual configuration flag for that side is
        /// true.
        /// </summary>
        private const string m_RemovableAssetHighReading = "ebRemovableAssetHighReading";

        // EditBox
        private const string m_ExchangeDate = "ebExchangeDate";
        /// <summary>
        /// The exchange date box is bound to the installable meter's InstalledDate, while the
        /// installed date box shows the removed meter's InstalledDate. ValidateExchangeDate
        /// requires the first to be strictly later than the second.
        /// </summary>
        private const string m_InstalledDate = "ebInstalledDate";
        private const string m_RemovableAssetPosition = "ebRemovableAssetPosition";
        private const string m_RemovableAssetAddress = "ebRemovableAssetAddress";

        // GenericAttributeEditbox
        private const string m_RemovableAssetServiceStatus = "ebRemovableAssetServiceStatus";
        /// <summary>
        /// Service status boxes bound to each meter's ServiceStatus.Code. ClearControlValues(false)
        /// and SetRemovableAssetInformation keep their current values across reloads.
        /// </summary>
        private const string m_InstallableAssetServiceStatus = "ebInstallableAssetServiceStatus";

        //LinkLabels
        private const string m_LBLRecordInstallableZeroHighReading = "lblRecordInstallableZeroHighReading";
        /// <summary>
        /// Link labels whose source ID the zero reading handlers test to decide which reading, low
        /// or high, is being set to zero.
        /// </summary>
        private const string m_LBLRecordInstallableZeroReading = "lblRecordInstallableZeroReading";
        private const string m_LBLRecordRemovableZeroHighReading = "lblRecordRemovableZeroHighReading";
        private const string m_LBLRecordRemovableZeroReading = "lblRecordRemovableZeroReading";

        //Expire Asset
        private const string m_EXPIREASSETCheckBox = "chkExpireAsset";
        /// <summary>
        /// Expire asset controls. SetExpireAssetControlValues makes the Expired By and Expired Date
        /// boxes enabled and required only while the checkbox is checked.
        /// GetExpireValuesFromControls copies their values onto the removed meter just before
        /// ExchangeAsset.
        /// </summary>
        private const string m_EXPIREDBYEditBox = "ebExpiredBy";
        private const string m_EXPIREDDATEEditBox = "ebExpiredDate";

        #endregion

        #region Properties

        /// <summary>
        /// Full URL of the exchange page, formed from the application's PagePath and the fixed page
        /// path above.
        /// </summary>
        protected override string PageUrl
        {
            get { return this.PagePath + m_EXCHANGEMETERPAGEURL; }
        }

        #endregion

        #region ExchangeMeter Applet Functions

        /// <summary>
        /// Applet constructor
        /// </summary>
        public ExchangeWaterMeterApplet()
        {
        }

        /// <summary>
        /// CleanUpStateSetttings
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Call base class first
            base.CleanUpStateSettings();

            // Every state key saved elsewhere in this class is cleared here, so a reopened view
            // starts without stale asset IDs or layout flags. A new state key should also be
            // cleared in this list.
            this.ClearStateValue(m_SVSelectedRemovableAssetId);
            this.ClearStateValue(m_SVSelectedInstallableAssetId);
            this.ClearStateValue(m_SVInstalledMeterDualConfiguration);
            this.ClearStateValue(m_SVRemovedMeterDualConfiguration);
            this.ClearStateValue(m_SVInstalledMeterDualConfigurationChecked);
            this.ClearStateValue(m_SVRemovedMeterDualConfigurationChecked);
            this.ClearStateValue("InPopup");
        }
        #region SetDefaultValues functions

        /// <summary>
        /// Sets all default values
        /// </summary>
        /// <returns>A result object indicating success or failure</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults run first, and the components are created only if that succeeded. A
            // component whose NewComponent call does not return the expected interface is simply
            // not registered. Later GetById calls on its key then find nothing.
            Result result = Result.Success;
            result += base.SetDefaultValues();

            if (result.IsSuccess)
            {
                //Set page validation mode to Replace
                this.PageValidationMode = PageValidationMode.Replace;
                // InPopup starts false so that the text change handlers act on typed IDs. The
                // popup handlers set it true while a lookup is open.
                this.SaveStateValue("InPopup", false);

                // Two separate asset objects of the same moniker are kept, one per side, so
                // loading the removed asset never overwrites the installed one.
                Welririx.AssetManagement.IAsset objRemovableAsset = this.NewComponent(m_ASSETMoniker, CurrentUser) as Welririx.AssetManagement.IAsset;

                if (objRemovableAsset != null)
                {
                    // Load component list
                    base.CompList.Add(objRemovableAsset, m_REMOVABLEASSET);
                }

                Welririx.AssetManagement.IAsset objInstallableAsset = this.NewComponent(m_ASSETMoniker, CurrentUser) as Welririx.AssetManagement.IAsset;

                if (objInstallableAsset != null)
                {
                    // Load component list
                    base.CompList.Add(objInstallableAsset, m_INSTALLABLEASSET);
                }

                // Both water meters are likewise separate instances. Swapping views or clearing
                // one side leaves the other side's loaded data alone.
                IWaterMeter objInstallableWaterMeter = this.NewComponent(m_WATERMETERMoniker, CurrentUser) as IWaterMeter;

                if (objInstallableWaterMeter != null)
                {
                    // Load component list
                    base.CompList.Add(objInstallableWaterMeter, m_BIND_INSTALLABLEMETER);
                }

                IWaterMeter objRemovableWaterMeter = this.NewComponent(m_WATERMETERMoniker, CurrentUser) as IWaterMeter;

                if (objRemovableWaterMeter != null)
                {
                    // Load component list
                    base.CompList.Add(objRemovableWaterMeter, m_BIND_REMOVABLEMETER);
                }

                // Two reading objects hold the values entered for each side. The exchange calls
                // receive both, with the removed one first.
                IMeterReading objRemovableAssetMeterReading = this.NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;

                if (objRemovableAssetMeterReading != null)
                {
                    // Load component list
                    base.CompList.Add(objRemovableAssetMeterReading, m_REMOVABLEASSETMETERREADING);
                }

                IMeterReading objInstallableAssetMeterReading = this.NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;

                if (objInstallableAssetMeterReading != null)
                {
                    // Load component list
                    base.CompList.Add(objInstallableAssetMeterReading, m_INSTALLABLEASSETMETERREADING);
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Parameterless entry point. It only sets the view page, so the removed side starts empty.
        /// </summary>
        public override Result InitView()
        {
            Result result = Result.Success;

            result += base.SetViewPage(PageUrl);
            return result;
        }

        /// <summary>
        /// Initializes view.
        /// </summary>
        /// <returns>A result object indicating success or failure</returns>
        public Result InitView(int assetKey)
        {
            // Preloads the removed side for a given asset key, then opens the page in a 1000 by
            // 636 window. The window opens only when both the asset and its water meter record are
            // found. If either is missing, nothing is opened and the load Result is returned.
            Result result = Result.Success;

            // Relies on SetDefaultValues having already put the removable asset into CompList.
            Welririx.AssetManagement.IAsset objAsset = CompList.GetById<Welririx.AssetManagement.IAsset>(m_REMOVABLEASSET);
            objAsset.AssetKey = assetKey;
            result += objAsset.LoadByKey();

            if (result.IsSuccess && !result.IsNoDataFound)
            {
                // The ID is stored upper-cased and trimmed, the same form
                // OnTextChangeRemovableAssetId compares against. The first text change event on
                // this ID therefore is not treated as a new selection.
                string sAssetId = objAsset.ID.ToUpper().Trim();
                this.SaveStateValue(m_SVSelectedRemovableAssetId, sAssetId);

                IWaterMeter objRemovableMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
                objRemovableMeter.AssetKey = assetKey;
                result += objRemovableMeter.LoadByKey();

                if (result.IsSuccess && !result.IsNoDataFound)
                {
                    result += this.OpenWindow(PageUrl, 1000, 636);
                }
            }
            return result;
        }

        /// <summary>
        /// Perform initial load.
        /// </summary>
        protected override Result InitialLoad()
        {
            // Runs base loading, sets the tab title and initial values, chooses the layouts, then
            // binds controls and hides license-dependent controls. Each stage after the base call
            // is skipped once the Result has failed, except the child component swap and the bind
            // step.
            Result result = Result.Success;

            result += base.InitialLoad();

            if (result.IsSuccess)
            {
                result += this.SetViewTabTitle("Exchange Meter");

                if (result.IsSuccess)
                {
                    // SetInitialValues defaults the exchange date to now and the reader to the
                    // current employee, and loads the removed meter's child component grid.
                    result += this.SetInitialValues();
                }
            }

            if (result.IsSuccess)
            {
                // The removed meter is already loaded when the view was opened through
                // InitView(int). In that case the page opens in the layout matching that meter;
                // otherwise it opens in the single register layout.
                IWaterMeter objWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

                if (objWaterMeter.IsLoaded)
                {
                    // A loaded removed meter makes a whole-meter exchange possible, so Install
                    // Meter is enabled.
                    this.SetControlAttribute("chkInstallMeter", "Enabled", "True");

                    //If the meter component does not exist then checkbox cannot be checked
                    if (objWaterMeter.MeterComponent.AssetKey > 1)
                    {
                        // Install Component becomes available only when the removed meter has a
                        // component to replace.
                        this.SetControlAttribute("chkInstallComponent", "Enabled", "True");
                    }

                    // A High unit type configuration is handled as the dual layout, with separate
                    // high and low registers. Both sides then start with the dual views and all
                    // four state flags true.
                    if (objWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                    {
                        this.SaveStateValue(m_SVRemovedMeterDualConfiguration, true);
                        this.SaveStateValue(m_SVInstalledMeterDualConfiguration, true);
                        this.SaveStateValue(m_SVRemovedMeterDualConfigurationChecked, true);
                        this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, true);

                        // Swapping loads new user controls into each container. The bind step
                        // further down therefore has to run after these swaps.
                        result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDDualMeter);
                        result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDDualMeter);
                        result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedDualRegister);
                        result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledDualRegister);

                        //If the high register does not exist then checkbox cannot be checked
                        if (objWaterMeter.HighRegister.AssetKey > 1)
                        {
                            this.SetControlAttributeContaining("chkInstallHighRegister", "Enabled", "True");
                        }

                        // Each register checkbox is enabled only when the removed meter has that
                        // register (key above 1). The user cannot ask to exchange a register the
                        // meter lacks.
                        if (objWaterMeter.LowRegister.AssetKey > 1)
                        {
                            this.SetControlAttributeContaining("chkInstallLowRegister", "Enabled", "True");
                        }
                    }
                    else
                    {
                        // Single layout on both sides. Here chkInstallRegister is enabled without
                        // checking the low register key.
                        this.SaveStateValue(m_SVRemovedMeterDualConfiguration, false);
                        this.SaveStateValue(m_SVInstalledMeterDualConfiguration, false);
                        this.SaveStateValue(m_SVRemovedMeterDualConfigurationChecked, false);
                        this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, false);

                        result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDSingleMeter);
                        result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
                        result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedSingleRegister);
                        result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);

                        this.SetControlAttributeContaining("chkInstallRegister", "Enabled", "True");
                    }

                    // The address is formatted into text by the meter's Address object and shown
                    // with the position and installed date on the removed side.
                    string address = NullDefault.StringDefault;
                    result += objWaterMeter.Address.AsString(ref address);

                    result += this.SetControlValueContaining(m_RemovableAssetAddress, address);
                    result += this.SetControlValueContaining(m_RemovableAssetPosition, objWaterMeter.Position);
                    result += this.SetControlValueContaining(m_InstalledDate, objWaterMeter.InstalledDate);
                }
                else
                {
                    // No removed meter yet: both sides default to the single layout and every
                    // exchange option stays as the views deliver it.
                    this.SaveStateValue(m_SVRemovedMeterDualConfiguration, false);
                    this.SaveStateValue(m_SVInstalledMeterDualConfiguration, false);
                    this.SaveStateValue(m_SVRemovedMeterDualConfigurationChecked, false);
                    this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, false);

                    result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDSingleMeter);
                    result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
                    result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedSingleRegister);
                    result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);
                }
            }

            // Whichever branch ran, the exchange components area starts with the installed child
            // components view. The bind step comes afterwards, so the controls it finds are the
            // ones now on the page.
            result += this.SwapView("uccExchangeComponents", this.PagePath + _InstalledChildComponents);
            result += this.GetControlsAndSetBindProperty(true, false, false);

            if (result.IsSuccess)
            {
                // Hides the estimate controls when the license is absent, and only after every
                // earlier step succeeded.
                result += ShowHideControls();
            }
            return result;
        }

        /// <summary>
        /// Handles the click event on Clear.
        /// </summary>
        /// <returns></returns>
        public Result OnClickClear()
        {
            // Full reset. Passing true also re-runs SetInitialValues instead of keeping the
            // previous reasons and statuses.
            Result result = Result.Success;

            result += this.ClearControlValues(true);
            return result;
        }

        /// <summary>
        /// To handle click event on Close and Cancel
        /// </summary>
        /// <returns></returns>
        public Result OnClickClose()
        {
            // Closes the view; the flag passed to CloseView is true here.
            Result result = Result.Success;

            result += this.CloseView(true);
            return result;
        }

        ///<summary>
        /// Handles the click event on Estimate button for Removable/Installed Asset
        /// </summary>
        /// <returns>Result object field set to success or failure</returns>
        public Result OnClickEstimateReading()
        {
            // Fills the removed meter's low or single register reading with an estimate. The meter
            // is loaded from the ID typed in the removable asset box and must be installed
            // (address key above 1). The first usage estimation setup must allow another
            // consecutive estimate at that address and position. The estimated usage is then added
            // to the previous reading and the Estimated box is ticked.
            Result result = Result.Success;

            IMeterReading installMeterReading = this.CompList.GetByID(m_REMOVABLEASSETMETERREADING) as IMeterReading;
            if (installMeterReading != null)
            {
                // The exchange date becomes the reading date, so the previous reading lookup and
                // the estimate rules both work relative to the exchange.
                System.DateTime readDate = NullDefault.DateTimeDefault;
                result += GetFormControlValue(m_ExchangeDate, ref readDate);
                installMeterReading.ReadingDateTime = readDate;

                string sWaterAssetID = NullDefault.StringDefault;
                result += GetFormControlValue(m_RemovableAssetId, ref sWaterAssetID);

                // A blank ID stops here with a validation message on the removable ID box asking
                // for a meter ID.
                if (sWaterAssetID != NullDefault.StringDefault)
                {
                    // The typed ID is upper-cased and trimmed before LoadByID, matching the form
                    // used for stored selections.
                    installMeterReading.WaterMeter.ID = sWaterAssetID.ToUpper().Trim();
                    result += installMeterReading.WaterMeter.LoadByID();

                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound)
                        {
                            // An address key above 1 is the code's test that the meter is
                            // installed somewhere. Estimating for an uninstalled meter shows
                            // NotInstalledAsset instead.
                            if (installMeterReading.WaterMeter.Address.AddressKey > 1)
                            {
                                IUsageEstimationSetupCollection estimationSetupCol = this.NewComponent(m_USAGEESTIMATIONSETUPSMoniker, CurrentUser) as IUsageEstimationSetupCollection;

                                if (estimationSetupCol != null)
                                {
                                    result += estimationSetupCol.Load();

                                    if (result.IsSuccess)
                                    {
                                        // An empty setup collection is not an error: a localized
                                        // warning box is shown and the Result stays successful.
                                        if (estimationSetupCol.Count > 0)
                                        {
                                            // Only the first setup in the collection is used for
                                            // the consecutive estimate check and the rule group.
                                            IUsageEstimationSetup estSetup = estimationSetupCol[0] as IUsageEstimationSetup;

                                            System.Double nAssetReadingValue = NullDefault.DoubleDefault;
                                            System.Boolean bAssetProrateValue = NullDefault.BoolDefault;
                                            System.String sAssetNotes = NullDefault.StringDefault;

                                            IUsageEstimateHistory usageEstimateHistory = this.NewComponent(m_USAGEESTIMATEHISTORYMoniker, CurrentUser) as IUsageEstimateHistory;

                                            // A separate reading copy is used to fetch the
                                            // previous reading. GetPreviousReading is therefore
                                            // never called on the reading held in CompList, which
                                            // is what the rule group receives.
                                            IMeterReading reading = this.NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;
                                            result += reading.CopyFrom(installMeterReading);
                                            result += reading.GetPreviousReading(true);

                                            if (usageEstimateHistory != null)
                                            {
                                                System.Boolean bIsMaximumAllowedEstiamte = NullDefault.BoolDefault;

                                                // The flag comes back true when the consecutive
                                                // estimate limit for this address and position has
                                                // been reached. In that case a message box replaces
                                                // the estimate.
                                                result += estSetup.ValidateConsecutiveEstimateReadings(installMeterReading.WaterMeter.Address.AddressKey, 
                                                    installMeterReading.WaterMeter.Position,
                                                 ref bIsMaximumAllowedEstiamte);

                                                if (!bIsMaximumAllowedEstiamte)
                                                {
                                                    // The first argument false asks for the low or
                                                    // single register usage; OnClickEstimateHighReading
                                                    // passes true for the high register.
                                                    result += estSetup.DefaultExchangeRemoveRuleGroup.EvaluateEstimatedUsage(
                                                        false,
                                                        installMeterReading.WaterMeter.Address.AddressKey,
                                                        installMeterReading.WaterMeter.Position,
                                                        installMeterReading,
                                                        ref nAssetReadingValue,
                                                        ref bAssetProrateValue,
                                                        ref sAssetNotes);

                                                    if (result.IsSuccess)
                                                    {
                                                        // Estimate equals the previous reading plus the
                                                        // evaluated usage. For example, a previous reading
                                                        // of 1200 and an evaluated usage of 35 puts 1235 in
                                                        // the reading box.
                                                        result += this.SetControlValueContaining(m_RemovableAssetReading, reading.Reading + nAssetReadingValue);
                                                        result += this.SetControlValueContaining("chkRemovableAssetEstimated", true);
                                                    }
                                                }
                                                else
                                                {
                                                    // An empty control ID makes DisplayMessage open a
                                                    // warning box instead of a field message.
                                                    result += DisplayMessage("InvalidEstimateReading", NullDefault.StringDefault);
                                                }
                                            }
                                            else
                                            {
                                                // The history component is created only to confirm
                                                // it can be; a null here is reported as a severe
                                                // failure.
                                                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                                                    "UsageEstimateHistory component is null in OnClickEstimateReading().");
                                            }
                                        }
                                        else
                                        {
                                            //No estimation setup exists, cannot proceed with estimation.
                                            string sMessage = NullDefault.StringDefault;
                                            // The text comes from the local resources, so the
                                            // wording can change without code changes.
                                            result += this.LoadLocalString(ref sMessage, "NOESTIMATIONSetup");
                                            result += this.OpenMessageBox(sMessage, CmdShowMessageBox.MessageBoxType.Warning);
                                        }
                                    }
                                    else
                                    {
                                        // Reached when loading the setup collection returned a
                                        // failed Result.
                                        result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Severe,
                                            "UsageEstimation Setup load failed in OnClickEstimateReading().");
                                    }
                                }
                                else
                                {
                                    result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                                        "MeterManagement.Water.UsageEstimationSetup component is null in OnClickEstimateReading().");
                                }
                            }
                            else
                            {
                                // The message is attached to the removable ID box as a validation
                                // message.
                                result += this.DisplayMessage("NotInstalledAsset", m_RemovableAssetId);
                            }
                        }
                        else
                        {
                            // LoadByID succeeded but found no meter with that ID.
                            result += this.DisplayMessage("InvalidAssetId", m_RemovableAssetId);
                        }
                    }
                }
                else
                {
                    // Reached when the removable ID box is empty.
                    result += this.DisplayMessage("EnterMeterIDToEstimate", m_RemovableAssetId);
                }
            }
            else
            {
                // Reached only if the reading under the removable reading key is missing from
                // CompList.
                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                    "MeterReading component is null in OnClickEstimateReading().");
            }

            return result;
        }

        ///<summary>
        /// Handles the click event on Estimate button for Removable/Installed Asset for High Register
        /// </summary>
        /// <returns>Result object field set to success or failure</returns>
        public Result OnClickEstimateHighReading()
        {
            // Same flow as OnClickEstimateReading, but for the high register. It passes true to
            // the rule group, adds to the previous HighReading and fills the high reading box. For
            // example, a previous high reading of 840 and an evaluated usage of 12 gives 852.
            Result result = Result.Success;

            IMeterReading installMeterReading = this.CompList.GetByID(m_REMOVABLEASSETMETERREADING) as IMeterReading;
            if (installMeterReading != null)
            {
                System.DateTime readDate = NullDefault.DateTimeDefault;
                result += GetFormControlValue(m_ExchangeDate, ref readDate);
                installMeterReading.ReadingDateTime = readDate;

                string sWaterAssetID = NullDefault.StringDefault;
                result += GetFormControlValue(m_RemovableAssetId, ref sWaterAssetID);

                if (sWaterAssetID != NullDefault.StringDefault)
                {
                    installMeterReading.WaterMeter.ID = sWaterAssetID.ToUpper().Trim();
                    result += installMeterReading.WaterMeter.LoadByID();

                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound)
                        {
                            if (installMeterReading.WaterMeter.Address.AddressKey > 1)
                            {
                                IUsageEstimationSetupCollection estimationSetupCol = this.NewComponent(m_USAGEESTIMATIONSETUPSMoniker, CurrentUser) as IUsageEstimationSetupCollection;

                                if (estimationSetupCol != null)
                                {
                                    result += estimationSetupCol.Load();

                                    if (result.IsSuccess)
                                    {
                                        if (estimationSetupCol.Count > 0)
                                        {
                                            IUsageEstimationSetup estSetup = estimationSetupCol[0] as IUsageEstimationSetup;

                                            System.Double nAssetReadingValue = NullDefault.DoubleDefault;
                                            System.Boolean bAssetProrateValue = NullDefault.BoolDefault;
                                            System.String sAssetNotes = NullDefault.StringDefault;

                                            IUsageEstimateHistory usageEstimateHistory = this.NewComponent(m_USAGEESTIMATEHISTORYMoniker, CurrentUser) as IUsageEstimateHistory;
         
                                            IMeterReading reading = this.NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;
                                            result += reading.CopyFrom(installMeterReading);
                                            result += reading.GetPreviousReading(true);

                                            if (usageEstimateHistory != null)
                                            {
                                                System.Boolean bIsMaximumAllowedEstiamte = NullDefault.BoolDefault;

                                                result += estSetup.ValidateConsecutiveEstimateReadings(installMeterReading.WaterMeter.Address.AddressKey,
                                                    installMeterReading.WaterMeter.Position,
                                                 ref bIsMaximumAllowedEstiamte);

                                                if (!bIsMaximumAllowedEstiamte)
                                                {
                                                    result += estSetup.DefaultExchangeRemoveRuleGroup.EvaluateEstimatedUsage(
                                                        true,
                                                        installMeterReading.WaterMeter.Address.AddressKey,
                                                        installMeterReading.WaterMeter.Position,
                                                        installMeterReading,
                                                        ref nAssetReadingValue,
                                                        ref bAssetProrateValue,
                                                        ref sAssetNotes);

                                                    if (result.IsSuccess)
                                                    {
                                                        // The high box receives the previous high reading
                                                        // plus the evaluated usage; the shared Estimated box
                                                        // is ticked as well.
                                                        result += this.SetControlValueContaining(m_RemovableAssetHighReading, reading.HighReading + nAssetReadingValue);
                                                        result += this.SetControlValueContaining("chkRemovableAssetEstimated", true);
                                                    }
                                                }
                                                else
                                                {
                                                    result += DisplayMessage("InvalidEstimateReading", NullDefault.StringDefault);
                                                }
                                            }
                                            else
                                            {
                                                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                                                    "UsageEstimateHistory component is null in OnClickEstimateHighReading().");
                                            }
                                        }
                                        else
                                        {
                                            //No estimation setup exists, cannot proceed with estimation.
                                            string sMessage = NullDefault.StringDefault;
                                            result += this.LoadLocalString(ref sMessage, "NOESTIMATIONSetup");
                                            result += this.OpenMessageBox(sMessage, CmdShowMessageBox.MessageBoxType.Warning);
                                        }
                                    }
                                    else
                                    {
                                        result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Severe,
                                            "UsageEstimation Setup load failed in OnClickEstimateHighReading().");
                                    }
                                }
                                else
                                {
                                    result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                                        "MeterManagement.Water.UsageEstimationSetup component is null in OnClickEstimateHighReading().");
                                }
                            }
                            else
                            {
                                result += this.DisplayMessage("NotInstalledAsset", m_RemovableAssetId);
                            }
                        }
                        else
                        {
                            result += this.DisplayMessage("InvalidAssetId", m_RemovableAssetId);
                        }
                    }
                }
                else
                {
                    result += this.DisplayMessage("EnterMeterIDToEstimate", m_RemovableAssetId);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.ComponentIsNull, ResultSeverity.Severe,
                    "MeterReading component is null in OnClickEstimateHighReading().");
            }
            return result;
        }

        /// <summary>
        /// Handles event which exchanges meter asset/ register/ meter component
        /// </summary>
        /// <returns>Result object field set to success or failure</returns>
        public Result OnClickExchangeAssets()
        {
            // Exchange button handler. When Install Meter is checked, the whole meter is swapped
            // through OnClickSave and nothing else runs. Otherwise, after page and child applet
            // validation, it exchanges registers, then the meter component, then child components.
            // Each later step runs only while the Result is successful and the input valid.
            Result result = Result.Success;
            // Set as soon as any option is taken, before that exchange runs. With the final
            // success checks, it decides between the success message and NoExchangeOptionSelected.
            bool exchangeSuccess = false;

            //Meter checkbox has priority, must exchange water meter before register or meter component
            bool meterCheckboxChecked = this.GetControlValContaining<bool>("chkInstallMeter");

            // Install Meter takes priority over every partial option. OnClickSave does its own
            // validation and clearing.
            if (meterCheckboxChecked)
            {
                exchangeSuccess = true;
                result += this.OnClickSave();
            }
            else
            {
                // Starts true so the component and child component steps can still run when no
                // register option triggered ValidateUserInput.
                bool validInput = true;

                if (base.ValidatePageControls())
                {
                        // The Result is replaced rather than added to. Only a Result whose
                        // severity is exactly Success continues, so a child applet warning also
                        // stops the exchange.
                        result = ValidateChildApplets();
                        if (result.IsSuccess && (int)result.Severity == (int)ResultSeverity.Success)
                        {
                        // Exchange register and/or component
                        IWaterMeter objRemovableWaterMeter = this.CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
                        IWaterMeter objInstallableWaterMeter = this.CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

                        // The layout decision comes from the removed meter, since that is what the
                        // register checkboxes were enabled from.
                        if (objRemovableWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                        {
                            bool highRegisterChecked = this.GetControlValContaining<bool>("chkInstallHighRegister");
                            bool lowRegisterChecked = this.GetControlValContaining<bool>("chkInstallLowRegister");

                            if (lowRegisterChecked || highRegisterChecked)
                            {
                                exchangeSuccess = true;

                                // Unchecked registers stay at key 1, the key the AssetKey > 1
                                // checks in this class treat as empty. For example, with only High
                                // checked and an installed high register key of 5012,
                                // ExchangeRegister receives 5012 for high and 1 for low.
                                int iHighRegisterInstalled = 1;
                                int iLowRegisterInstalled = 1;
                                IMeterReading objRemovableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_REMOVABLEASSETMETERREADING);
                                IMeterReading objInstallableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_INSTALLABLEASSETMETERREADING);

                                if (lowRegisterChecked)
                                {
                                    iLowRegisterInstalled = objInstallableWaterMeter.LowRegister.AssetKey;
                                }

                                if (highRegisterChecked)
                                {
                                    iHighRegisterInstalled = objInstallableWaterMeter.HighRegister.AssetKey;
                                }

                                // Passing true skips the installable asset ID and expiry checks,
                                // which apply only to a whole-meter exchange.
                                result += this.ValidateUserInput(true, out validInput);

                                if (result.IsSuccess)
                                {
                                    if (validInput)
                                    {
                                        // Both readings take the installable meter's
                                        // InstalledDate, which is bound to the exchange date box.
                                        // The removed reading also takes ReadBy and Source from
                                        // the installable reading, which carries the Exchanged By
                                        // and Reading Source entries.
                                        objRemovableAssetMeterReading.ReadingDateTime = objInstallableWaterMeter.InstalledDate;
                                        objRemovableAssetMeterReading.ReadBy = objInstallableAssetMeterReading.ReadBy;
                                        objRemovableAssetMeterReading.Source.Code = objInstallableAssetMeterReading.Source.Code;
                                        objInstallableAssetMeterReading.ReadingDateTime = objInstallableWaterMeter.InstalledDate;
                                        objInstallableAssetMeterReading.ReadBy = objInstallableAssetMeterReading.ReadBy;
                                        objInstallableAssetMeterReading.Source.Code = objInstallableAssetMeterReading.Source.Code;

                                        // After a successful exchange the removed meter is
                                        // reloaded, so the component and child component steps
                                        // below work on its updated record.
                                        result += objRemovableWaterMeter.ExchangeRegister(
                                                 objRemovableAssetMeterReading,
                                                 objInstallableAssetMeterReading,
                                                 iHighRegisterInstalled,
                                                 iLowRegisterInstalled,
                                                 objInstallableWaterMeter.LocationBasedInformationForNewMeter);

                                        if (result.IsSuccess)
                                        {
                                            result += objRemovableWaterMeter.LoadByKey();
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Single layout has only one register checkbox.
                            bool registerChecked = this.GetControlValContaining<bool>("chkInstallRegister");

                            if (registerChecked)
                            {
                                exchangeSuccess = true;

                                IMeterReading objRemovableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_REMOVABLEASSETMETERREADING);
                                IMeterReading objInstallableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_INSTALLABLEASSETMETERREADING);

                                result += this.ValidateUserInput(true, out validInput);

                                if (result.IsSuccess)
                                {
                                    if (validInput)
                                    {
                                        objRemovableAssetMeterReading.ReadingDateTime = objInstallableWaterMeter.InstalledDate;
                                        objRemovableAssetMeterReading.ReadBy = objInstallableAssetMeterReading.ReadBy;
                                        objRemovableAssetMeterReading.Source.Code = objInstallableAssetMeterReading.Source.Code;
                                        objInstallableAssetMeterReading.ReadingDateTime = objInstallableWaterMeter.InstalledDate;
                                        objInstallableAssetMeterReading.ReadBy = objInstallableAssetMeterReading.ReadBy;
                                        objInstallableAssetMeterReading.Source.Code = objInstallableAssetMeterReading.Source.Code;

                                        // High is passed as 1 and the installed meter's low
                                        // register key is used, so the single register is handled
                                        // as the low register. This matches the single layout
                                        // reusing the low register search edit.
                                        result += objRemovableWaterMeter.ExchangeRegister(
                                                 objRemovableAssetMeterReading,
                                                 objInstallableAssetMeterReading,
                                                 1,
                                                 objInstallableWaterMeter.LowRegister.AssetKey,
                                                 objInstallableWaterMeter.LocationBasedInformationForNewMeter);

                                        if (result.IsSuccess)
                                        {
                                            result += objRemovableWaterMeter.LoadByKey();
                                        }
                                    }

                                }
                            }
                        }

                        // The meter component step runs after any register exchange and only if
                        // that step left the input valid.
                        if (result.IsSuccess)
                        {
                            if (validInput)
                            {
                                bool componentChecked = this.GetControlValContaining<bool>("chkInstallComponent");

                                if (componentChecked)
                                {
                                    exchangeSuccess = true;

                                    // The installed meter's component key comes from the bound
                                    // installable meter, filled through the component search edit.
                                    result += objRemovableWaterMeter.ExchangeComponent(objInstallableWaterMeter.MeterComponent.AssetKey,
                                            objInstallableWaterMeter.LocationBasedInformationForNewMeter);
                                }
                            }
                        }

                        if (result.IsSuccess)
                        {
                            if (validInput)
                            {
                                // The child component step runs last.
                                bool childCompChecked = this.GetControlValContaining<bool>("chkInstallChildComp");

                                if (childCompChecked)
                                {
                                    exchangeSuccess = true;

                                    // The grid's state is fetched through its decorated ID; a
                                    // missing grid or state silently skips the child exchange.
                                    string controlID = this.GetDecoratedName("gExchangeComponents");

                                    if (controlID != null)
                                    {
                                        GridState gsComponents = (GridState)this.GetControlValue(controlID);

                                        if (gsComponents != null)
                                        {
                                            // The grid's table holds gcAssetKey, gcREMOVEDID and
                                            // gcINSTALLEDID columns.
                                            // LoadExchangeMeterChildComponentsGrid fills them and
                                            // the user edits the installed IDs.
                                            DataTable dtComponentsGrid = ((DataView)gsComponents.DataSource).Table;

                                            result += objRemovableWaterMeter.ExchangeChildComponents(dtComponentsGrid,
                                                objInstallableWaterMeter.LocationBasedInformationForNewMeter);
                                        }
                                    }
                                }
                            }
                            // Exchange register / comp/ mc only >>> END
                        }

                        // Messages appear only when every step succeeded and the input was valid;
                        // otherwise the validators' messages stand alone.
                        if (result.IsSuccess)
                        {
                            if (validInput)
                            {
                                if (exchangeSuccess)
                                {
                                    // After success the form is cleared while keeping reasons and
                                    // statuses, and focus returns to the removable ID box for the
                                    // next exchange.
                                    result += this.DisplayMessage("AssetExchangeSuccessful", NullDefault.StringDefault);
                                    result += this.ClearControlValues(false);
                                    result += this.Page.AddCommand(new CmdSetFocus(m_RemovableAssetId));
                                }
                                else
                                {
                                    // Validation passed but no register, component or child option
                                    // was checked.
                                    result += this.DisplayMessage("NoExchangeOptionSelected", NullDefault.StringDefault);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the click event on Save button and exchanges the removed asset for the installed asset.
        /// </summary>
        /// <returns>Result object field set to success or failure</returns>
        public Result OnClickSave()
        {
            // Whole-meter exchange. It validates page controls and user input, exchanges through
            // ExchangeAsset, then shows the outcome and prepares the form for the next meter.
            Result result = Result.Success;

            // Validate page controls
            if (this.ValidatePageControls())
            {               
                bool bValid;

                // Passing false includes the installable asset ID check and, when Expire Asset is
                // ticked, the expiry date check.
                result += ValidateUserInput(false, out bValid);

                if (result.IsSuccess)
                {
                    if (bValid)
                    {
                        // Exchange asset
                        result += ExchangeAsset();

                        // After a successful exchange the view is marked clean. The success
                        // message is then shown and the form cleared with
                        // ClearControlValues(false), which keeps service statuses and reasons for
                        // the next exchange.
                        if (result.IsSuccess)
                        {
                            // This is to resolve the duplicate promts for
                            // unsaved changes:
                            this.IsClean = true;
                        }

                        if (result.IsSuccess)
                        {
                            result += DisplayMessage("ExchangeSuccessful", NullDefault.StringDefault);

                            if (result.IsSuccess)
                            {
                                result += ClearControlValues(false);
                                result += this.Page.AddCommand(new CmdSetFocus(m_RemovableAssetId));
                            }
                        }
                        else if (result.Code == 1039999L)
                        {
                            //If a meter component already exists with the same name and the Copy Child Components is selected
                            //then save will succeed but a message needs to be displayed that the Copy Fail operation stopped
                            //new component from being created.
                            result = Result.Success;
                            // The failed Result is discarded by resetting to Success. The caller
                            // sees success, the CopyFail message is shown, and the form is not
                            // cleared.
                            result += DisplayMessage("CopyFail", NullDefault.StringDefault);
                        }
                        else
                        {
                            // Any other failed exchange gets a FAILEDOperation entry added to the
                            // returned Result.
                            result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                                "Error occurred while calling ExchangeAsset() from OnClickSave().");
                        }
                    }
                }
                else
                {
                    // Reached when ValidateUserInput returned a failed Result. Input that was
                    // checked but found invalid adds nothing here, because the validators have
                    // already shown their messages.
                    result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                        "Error occurred while calling ValidateUserInput() from OnClickSave().");
                }
            }
            return result;
        }

        /// <summary>
        /// Handles the click event on the Reader Code button.
        /// </summary>
        /// <returns>Result object representing the execution status.</returns>
        public Result OnOpenMeterReaderCode()
        {
            // Opens the reader code popup with the "Water" argument; its selection comes back
            // through OnWaterReaderPopUpClose.
            Result result = Result.Success;

            result += this.CallChildApplet(
                                "Welririx.AssetManagement.MeterReaderCodePopUpApplet",
                new EventDelegate(this.OnWaterReaderPopUpClose), "Water");

            return result;
        }

        /// <summary>
        /// Sets the selected reader code on the matching meter reading.
        /// </summary>
        /// <param name="p_GridRowState"></param>
        /// <returns></returns>
        public Result OnWaterReaderPopUpClose(params object[] p_GridRowState)
        {
            // Takes the Code cell of the first selected row and stores it on one of the two
            // readings. The control that raised the event decides which reading receives it.
            Result result = Result.Success;

            if (p_GridRowState != null && p_GridRowState.Length > 0)
            {
                GridState gsTmp = p_GridRowState[0] as GridState;

                if (gsTmp != null)
                {
                    // The first selected row is read without a count check, so the popup is
                    // expected to return a grid state with a selection.
                    GridState.GridRow selRow = gsTmp.SelectedRows[0];
                    string sCode = selRow.Cells.GetByInternalColumnID("Code").Value.ToString();

                    // Only a source containing ebInstallableAssetReaderCode sets the installable
                    // reading; any other source sets the removable reading.
                    if (this.VContext.SourceID.Contains("ebInstallableAssetReaderCode"))
                    {
                        IMeterReading objInstallableAssetMeterReading = this.CompList.GetByID(m_INSTALLABLEASSETMETERREADING) as IMeterReading;

                        if (objInstallableAssetMeterReading != null)
                        {
                            objInstallableAssetMeterReading.ReaderCode.Code = sCode;
                        }
                    }
                    else
                    {
                        IMeterReading objRemovableAssetMeterReading = this.CompList.GetByID(m_REMOVABLEASSETMETERREADING) as IMeterReading;

                        if (objRemovableAssetMeterReading != null)
                        {
                            objRemovableAssetMeterReading.ReaderCode.Code = sCode;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Opens the asset lookup for the removable asset.
        /// </summary>
        /// <returns></returns>
        public Result OnClickRemovableAssetPopup()
        {
            // InPopup is set before opening the lookup, so text changes caused by the popup are
            // ignored until it closes.
            Result result = Result.Success;

            this.SaveStateValue("InPopup", true);

            string assetId = NullDefault.StringDefault;
            result += this.GetFormControlValue(m_RemovableAssetId, ref assetId);

            if (result.IsSuccess)
            {
                // The lookup is limited to installed assets of m_AssetType and starts from the ID
                // already typed.
                result += this.CallChildApplet(m_ASSETIDMoniker, new EventDelegate(this.OnRemovableAssetPopupClose), assetId, "Installed", m_AssetType);
            }

            return result;
        }

        /// <summary>
        /// Handles the selection made in the removable asset lookup.
        /// </summary>
        /// <returns></returns>
        public Result OnRemovableAssetPopupClose(params object[] p_SelectedAsset)
        {
            // Handles the removable asset lookup result. A chosen row stores the asset ID and,
            // after page validation, loads the removed meter's details. No row with a blank ID box
            // clears the expire controls. Either way LoadAsset then refreshes the expire controls.
            Result result = Result.Success;
            this.SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                // Stays at the default when no grid row came back, and is then passed to LoadAsset
                // as is.
                int consumptionKey = NullDefault.IntDefault;

                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState gridState = p_SelectedAsset[0] as GridState;

                    if (gridState != null)
                    {
                        // The first selected row is used without a count check.
                        GridState.GridRow gridRow = gridState.SelectedRows[0];

                        object assetIdObj = gridRow.Cells["Asset.ID"].Value;
                        object assetkeyObj = gridRow.Cells["Asset.AssetKey"].Value;

                        if (assetIdObj != null && assetkeyObj != null)
                        {
                            string assetId = Converter.CastToString(assetIdObj);
                            consumptionKey = Converter.CastToInt(assetkeyObj);

                            // The ID is saved exactly as the lookup returned it, not upper-cased,
                            // so a later text change event compares against this form.
                            this.SaveStateValue(m_SVSelectedRemovableAssetId, assetId);

                            Welririx.AssetManagement.IAsset objAsset = this.CompList.GetByID(m_REMOVABLEASSET) as Welririx.AssetManagement.IAsset;

                            if (objAsset != null)
                            {
                                objAsset.ID = assetId;
                            }

                            // When page validation fails, focus goes back to the control that
                            // raised the event and the method returns before loading any meter
                            // data or reloading the asset.
                            bool checkControlsOk = ValidatePageControls();

                            if (!checkControlsOk)
                            {
                                result += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return result;
                            }

                            // Set asset info after valdation success!
                            result += this.SetRemovableAssetInformation(consumptionKey);
                        }
                    }
                }
                else
                {
                    // Without a grid result, an empty ID box means the user cleared the field, so
                    // only the expire controls are reset.
                    string assetId = NullDefault.StringDefault;
                    result += this.GetFormControlValue(m_RemovableAssetId, ref assetId);

                    if (assetId.Equals(NullDefault.StringDefault))
                    {
                        result += this.ClearAssetInformation();
                    }
                }

                if (result.IsSuccess)
                {
                    // LoadAsset reloads the removable asset by key and sets the Expire Asset
                    // checkbox and fields from it.
                    result += this.LoadAsset(consumptionKey);
                }
            }
            else
            {
                // A null argument array is treated as a failed popup return.
                result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                    "Failed to get reference while reading selected values in OnRemovableAssetPopupClose().");
            }

            return result;
        }

         /// <summary>
        /// Opens the asset lookup for the installable asset.
        /// </summary>
        /// <returns></returns>
        public Result OnClickInstallableAssetPopup()
        {
            // Same as the removable popup, but limited to uninstalled assets, with the result
            // handled by OnInstallableAssetPopupClose.
            Result result = Result.Success;

            this.SaveStateValue("InPopup", true);

            string assetId = NullDefault.StringDefault;
            result += this.GetFormControlValue(m_InstallableAssetId, ref assetId);

            if (result.IsSuccess)
            {
                result += this.CallChildApplet(m_ASSETIDMoniker, new EventDelegate(this.OnInstallableAssetPopupClose), assetId, "UnInstalled", m_AssetType);
            }

            return result;
        }

        /// <summary>
        /// Handles the selection made in the installable asset lookup.
        /// </summary>
        /// <returns></returns>
        public Result OnInstallableAssetPopupClose(params object[] p_SelectedAsset)
        {
            // Handles the installable asset lookup result. It stores the chosen ID, validates the
            // page, then rebuilds the installed side for that meter's register configuration.
            Result result = Result.Success;
            this.SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {
                    GridState gridState = p_SelectedAsset[0] as GridState;

                    if (gridState != null)
                    {
                        GridState.GridRow gridRow = gridState.SelectedRows[0];

                        object assetIdObj = gridRow.Cells["Asset.ID"].Value;
                        object assetkeyObj = gridRow.Cells["Asset.AssetKey"].Value;

                        if (assetIdObj != null && assetkeyObj != null)
                        {
                            string assetId = Converter.CastToString(assetIdObj);
                            int iAssetKey = Converter.CastToInt(assetkeyObj);

                            // The saved ID is what CheckInstallableMeterRegisterConfiguration
                            // loads by, rather than the control value.
                            this.SaveStateValue(m_SVSelectedInstallableAssetId, assetId);

                            Welririx.AssetManagement.IAsset objAsset = this.CompList.GetByID(m_INSTALLABLEASSET) as Welririx.AssetManagement.IAsset;

                            if (objAsset != null)
                            {
                                objAsset.ID = assetId;
                            }

                            bool checkControlsOk = ValidatePageControls();

                            if (!checkControlsOk)
                            {
                                result += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
                                return result;
                            }
                        }


                        // Setting the Checked flag after the check makes the next
                        // OnTextChangeInstallableAssetId skip its own configuration check, since
                        // the layout was just set here.
                        if (result.IsSuccess)
                        {
                            result += this.CheckInstallableMeterRegisterConfiguration();
                            this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, true);
                        }
                    }
                }
                else
                {
                    // No grid result and an empty box clear the expire controls, as on the
                    // removable side.
                    string assetId = NullDefault.StringDefault;
                    result += this.GetFormControlValue(m_InstallableAssetId, ref assetId);

                    if (assetId.Equals(NullDefault.StringDefault))
                    {
                        result += this.ClearAssetInformation();
                    }
                }
            }
            else
            {
                // A null argument array is treated as a failed popup return.
                result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                    "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
            }

            return result;
        }

        /// <summary>
        /// Records a zero reading for the installable asset.
        /// </summary>
        /// <returns></returns>
        public Result OnClickSetZeroReadingForInstallableAsset()
        {
            // Marks a zero reading on the installable meter. The link that was clicked chooses the
            // low or the high register, and both the zero checkbox and the "0" value are set so
            // ValidateZeroReading accepts it.
            Result result = Result.Success;

            if (this.VContext.SourceID.Contains(m_LBLRecordInstallableZeroReading))
            {
                result += this.SetControlValueContaining(m_InstallableAssetZeroReading, true);
                result += base.SetControlValueContaining(m_InstallableAssetReading, "0");
            }
            else if (this.VContext.SourceID.Contains(m_LBLRecordInstallableZeroHighReading))
            {
                result += this.SetControlValueContaining(m_InstallableAssetZeroHighReading, true);
                result += base.SetControlValueContaining(m_InstallableAssetHighReading, "0");
            }

            return result;
        }

        /// <summary>
        /// Records a zero reading for the removable asset.
        /// </summary>
        /// <returns></returns>
        public Result OnClickSetZeroReadingForRemovableAsset()
        {
            // Same as the installable version, for the removable meter's low and high readings.
            Result result = Result.Success;

            if (this.VContext.SourceID.Contains(m_LBLRecordRemovableZeroReading))
            {
                result += this.SetControlValueContaining(m_RemovableAssetZeroReading, true);
                result += base.SetControlValueContaining(m_RemovableAssetReading, "0");
            }
            else if (this.VContext.SourceID.Contains(m_LBLRecordRemovableZeroHighReading))
            {
                result += this.SetControlValueContaining(m_RemovableAssetZeroHighReading, true);
                result += base.SetControlValueContaining(m_RemovableAssetHighReading, "0");
            }

            return result;
        }

        /// <summary>
        /// Handles a change of the installable asset id.
        /// </summary>
        /// <returns></returns>
        public Result OnTextChangeInstallableAssetId()
        {
            // Reacts to a typed installable asset ID. A changed, non-empty ID is validated. If it
            // is valid, the installed layout is rechecked unless a popup or create flow has just
            // done so.
            Result result = Result.Success;

            // While a lookup popup is open, its own close handler does this work.
            if (((bool)this.GetStateValue("InPopup")))
            {
                return result;
            }

            bool bValidAssetUnitId = false;
            string sNewAssetId = NullDefault.StringDefault;
            string sOldAssetId = NullDefault.StringDefault;

            IAsset asset = this.CompList.GetByID(m_INSTALLABLEASSET) as IAsset;

            if (asset != null)
            {
                // The new ID is upper-cased and trimmed before comparison, so "wm01 " and "WM01"
                // count as the same ID.
                sNewAssetId = asset.ID.ToUpper().Trim();

                object installableAssetState = this.GetStateValue(m_SVSelectedInstallableAssetId);

                if (installableAssetState != null)
                {
                    sOldAssetId = Converter.CastToString(installableAssetState);
                }

                if (!sNewAssetId.Equals(sOldAssetId))
                {
                    this.SaveStateValue(m_SVSelectedInstallableAssetId, sNewAssetId);

                    if (!sNewAssetId.Equals(NullDefault.StringDefault))
                    {
                        // Validation runs only for a changed, non-empty ID. Otherwise
                        // bValidAssetUnitId stays false and the layout check below is skipped.
                        result += ValidateInstallableAssetUnitId(out bValidAssetUnitId);
                    }
                }
                
                if (result.IsSuccess)
                {
                    if (bValidAssetUnitId)
                    {
                        //Check if the saved configuration matches with installable meter before setting it again
                        if (!(bool)this.GetStateValue(m_SVInstalledMeterDualConfigurationChecked))
                        {
                            // The layout is rebuilt only when no earlier flow has just checked it.
                            result += CheckInstallableMeterRegisterConfiguration();
                        }
                        else
                        {
                            // Resetting the flag limits the skip to a single event.
                            this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, false);
                        }
                    }
                }
            }
            else
            {
                // Reached only if the installable asset is missing from CompList.
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Failed to get Asset object's reference from Complist in OnTextChangeInstallableAssetId(). ");
            }

            return result;
        }

        /// <summary>
        /// Handles a change of the removable asset id.
        /// </summary>
        /// <returns></returns>
        public Result OnTextChangeRemovableAssetId()
        {
            // Reacts to a typed removable asset ID. A changed ID clears the expire controls and is
            // stored. A non-empty ID is then validated, which loads the meter's details, and the
            // asset is reloaded for its expiry data. An emptied ID clears the form.
            Result result = Result.Success;

            // While a lookup popup is open, its close handler does this work.
            if (((bool)this.GetStateValue("InPopup")))
            {
                return result;
            }

            string sNewAssetId = NullDefault.StringDefault;
            string sOldAssetId = NullDefault.StringDefault;

            Welririx.AssetManagement.IAsset asset = this.CompList.GetByID(m_REMOVABLEASSET) as Welririx.AssetManagement.IAsset;

            if (asset != null)
            {
                sNewAssetId = asset.ID.ToUpper().Trim();

                object objState = this.GetStateValue(m_SVSelectedRemovableAssetId);

                if (objState != null)
                {
                    sOldAssetId = Converter.CastToString(objState);
                }

                if (!sNewAssetId.Equals(sOldAssetId))
                {
                    // The expire controls are reset before validation so values from the previous
                    // asset do not remain.
                    result += ClearAssetInformation();

                    this.SaveStateValue(m_SVSelectedRemovableAssetId, sNewAssetId);

                    if (!sNewAssetId.Equals(NullDefault.StringDefault))
                    {
                        bool bValidAssetUnitId;

                        // On success this also runs SetRemovableAssetInformation, which loads the
                        // removed meter and adjusts views and checkboxes.
                        result += this.ValidateRemovableAssetUnitId(out bValidAssetUnitId);

                        if (result.IsSuccess)
                        {
                            if (bValidAssetUnitId)
                            {
                                // The asset's AssetKey has just been filled by
                                // LoadAssetByIDandType during validation.
                                result += this.LoadAsset(asset.AssetKey);
                            }
                        }

                        // Any failure during validation or loading gets an extra FAILEDOperation
                        // entry naming this handler.
                        if (!result.IsSuccess)
                        {
                            result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                                "Operation get failed while calling ValidateRemovableAssetUnitId function in OnTextChangeRemovableAssetId().");
                        }
                    }
                    else
                    {
                        // Passing false keeps the current reasons and service statuses while the
                        // rest of the form is cleared.
                        result += this.ClearControlValues(false);
                    }
                }
            }
            else
            {
                // Reached only if the removable asset is missing from CompList.
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Failed to get Asset object's reference from Complist in OnTextChangeRemovableAssetId().");
            }

            return result;
        }

        /// <summary>
        /// Opens the meter information viewer for the removed meter, but only once a meter is
        /// loaded (key above 1).
        /// </summary>
        public Result OnOpenRemovableMeterInfoViewer()
        {
            Result result = Result.Success;

            IWaterMeter objRemovableMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

            //Assuming AssetKey of 1 is a null object
            if (objRemovableMeter.AssetKey > 1)
            {

                result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet",
                     new EventDelegate(RemovableMeterInfoViewerClosed), objRemovableMeter.AssetKey);
            }

            return result;
        }

        /// <summary>
        /// After the viewer closes, a fresh copy of the meter is loaded and its
        /// LastModifiedDateTime compared with the bound meter's. Only a differing value, meaning
        /// the meter was saved in the viewer, reloads the removed side.
        /// </summary>
        public Result RemovableMeterInfoViewerClosed(params object[] val)
        {
            Result result = Result.Success;
            IWaterMeter objOriginalWM = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            IWaterMeter objTempWM = this.NewComponent<IWaterMeter>();
            objTempWM.AssetKey = objOriginalWM.AssetKey;
            result += objTempWM.LoadByKey();
            if (result.IsSuccess && objOriginalWM.LastModifiedDateTime != objTempWM.LastModifiedDateTime)
            {
                result += this.SetRemovableAssetInformation(objOriginalWM.AssetKey);
            }
            return result;
        }

        /// <summary>
        /// Same as the removed meter viewer, for the installable meter.
        /// </summary>
        public Result OnOpenInstallableMeterInfoViewer()
        {
            Result result = Result.Success;

            IWaterMeter objInstallableMeter = CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

            //Assuming AssetKey of 1 is a null object
            if (objInstallableMeter.AssetKey > 1)
            {

                result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet",
                     new EventDelegate(InstallableMeterInfoViewerClosed), objInstallableMeter.AssetKey);
            }

            return result;
        }

        /// <summary>
        /// A changed modification time re-runs CheckInstallableMeterRegisterConfiguration, which
        /// reloads the installable meter and its layout.
        /// </summary>
        public Result InstallableMeterInfoViewerClosed(params object[] val)
        {
            Result result = Result.Success;
            IWaterMeter objOriginalWM = CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);
            IWaterMeter objTempWM = this.NewComponent<IWaterMeter>();
            objTempWM.AssetKey = objOriginalWM.AssetKey;
            result += objTempWM.LoadByKey();
            if (result.IsSuccess && objOriginalWM.LastModifiedDateTime != objTempWM.LastModifiedDateTime)
            {
                result += this.CheckInstallableMeterRegisterConfiguration();
            }
            return result;
        }

         /// <summary>
        /// Opens the applet to create a new water meter.
        /// </summary>
        /// <returns></returns>
        public Result OnCreateMeter()
        {
            // Opens the water meter applet in create mode; the new meter's ID comes back through
            // CreateMeterClosed.
            Result result = Result.Success;
            result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterMeterApplet", new EventDelegate(CreateMeterClosed), true);
            return result;
        }

        /// <summary>
        /// Expects the new meter ID at index 1 of the returned values. It fills the installable ID
        /// box, stores the ID and builds the installed layout for the new meter.
        /// </summary>
        public Result CreateMeterClosed(params object[] val)
        {
            Result result = Result.Success;

            if (val != null && val.Length > 0)
            {
                result += SetControlValueContaining(m_InstallableAssetId, val[1]);
                this.SaveStateValue(m_SVSelectedInstallableAssetId, Converter.CastToString(val[1]));
                result += CheckInstallableMeterRegisterConfiguration();
                // Marking the layout as checked stops the following text change event from
                // rebuilding it a second time.
                this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, true);
            }
            return result;
        }

        public Result OnCreateLowRegister()
        {
            Result result = Result.Success;
            // Opens the register applet in create mode; the returned ID goes into the installed
            // low register search edit.
            result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterRegisterApplet", new EventDelegate(CreateLowRegisterClosed), true);
            return result;
        }

        public Result CreateLowRegisterClosed(params object[] val)
        {
            Result result = Result.Success;

            if (val != null && val.Length > 0)
            {
                // The low register search edit also serves the single register layout.
                string registerID = this.GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
                result += SetControlValueContaining(registerID, val[1]);
            }
            return result;
        }

        public Result OnCreateHighRegister()
        {
            Result result = Result.Success;
            // Opens the register applet in create mode; the returned ID goes into the installed
            // high register search edit.
            result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterRegisterApplet", new EventDelegate(CreateHighRegisterClosed), true);
            return result;
        }

        public Result CreateHighRegisterClosed(params object[] val)
        {
            Result result = Result.Success;

            if(val != null && val.Length > 0)
            {
                string registerID = this.GetDecoratedName("ACInstalledHighReg_SearchEdit_ebID");
                result += SetControlValueContaining(registerID, val[1]);
            }
            return result;
        }

        public Result OnCreateMeterComponent()
        {
            Result result = Result.Success;
            // Opens the component applet in create mode; the returned ID goes into the installed
            // meter component search edit.
            result = this.CallChildApplet("Welririx.AssetManagement.Water.WaterComponentApplet", new EventDelegate(CreateMeterComponentClosed), true);
            return result;
        }

        public Result CreateMeterComponentClosed(params object[] val)
        {
            Result result = Result.Success;

            if(val != null && val.Length > 0)
            {
                string editBoxID = this.GetDecoratedName("ACInstalledMeterComp_SearchEdit_ebID");
                result += SetControlValueContaining(editBoxID, val[1]);
            }
            return result;
        }

        /// <summary>
        /// Event callback that rebuilds the removed meter's child component grid from its stored
        /// components.
        /// </summary>
        public Result RefreshRemovedMeterChildComponents(params object[] val)
        {
            Result result = Result.Success;
            result += this.LoadRemovedMeterChildComponentsGrid();
            return result;
        }

        /// <summary>
        /// Event callback that rebuilds the installed meter's child component grid.
        /// </summary>
        public Result RefreshInstalledMeterChildComponents(params object[] val)
        {
            Result result = Result.Success;
            result += this.LoadInstalledMeterChildComponentsGrid();
            return result;
        }

        /* **************************************************
        **** START OF BUTTON CLICK EVENTS & TEXT CHANGE EVENTS
         * **************************************************/

        /// <summary>
        /// Event handles when the Installed meter field becomes populated.
        /// The Install Component, Install Child Component and register checkboxes are disabled.
        /// The Installed Meter field becomes enabled and required and the Create Meter link is shown.
        /// </summary>
        /// <returns></returns>
        public Result OnMeterSelected()
        {
            // Disabling the register, component and child component options leaves whole-meter
            // exchange as the only choice. OnClickExchangeAssets would not use those options once
            // Install Meter is checked.
            Result result = Result.Success;

            //Enable and show Installed Meter section
            result += this.SetControlAttribute(m_InstallableAssetId, "enabled", "True");
            result += this.SetControlAttribute(m_InstallableAssetId, "Required", "True");
            result += this.SetControlAttributeContaining("lblCreateMeter", "Visible", "True");

            //Disable any registers/meter components/child components that might be checked
            result += this.SetControlAttribute("chkInstallComponent", "enabled", "False");
            result += this.SetControlAttribute("chkInstallChildComp", "enabled", "False");
            result += this.SetControlAttributeContaining("chkInstallRegister", "enabled", "False");
            result += this.SetControlAttributeContaining("chkInstallHighRegister", "enabled", "False");
            result += this.SetControlAttributeContaining("chkInstallLowRegister", "enabled", "False");

            return result;
        }

        /// <summary>
        /// Event handles when the Installed meter field becomes empty.
        /// The Install Component and Install Child Component checkboxes are disabled unless the Removed Meter fields are populated.
        /// The Installed Meter section is reset to the removed meter's register configuration.
        /// Meter Component and Child Component selection are cleared and disabled.
        /// </summary>
        /// <returns></returns>
        public Result OnMeterDeselected()
        {
            // Undoes OnMeterSelected. When the removed meter is loaded, it resets the installed
            // side and re-enables the partial options the removed meter supports, then unchecks
            // component and child selections. The installed ID box is always disabled and made
            // optional.
            Result result = Result.Success;

            // The installed ID box is emptied first, before any layout decision.
            result += this.SetControlValueContaining(m_InstallableAssetId, NullDefault.StringDefault);

            IWaterMeter objRemovableWM = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

            if (objRemovableWM.IsLoaded)
            {
                IWaterMeter objInstallableWM = CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

                // A loaded installed meter is cleared, and the installed layout goes back to the
                // removed meter's configuration.
                if (objInstallableWM.IsLoaded)
                {
                    result += objInstallableWM.Clear();

                    //Reverting to default configuration for Installed Meter
                    if (result.IsSuccess)
                    {
                        IWaterMeter objRemovedWM = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

                        if (objRemovedWM.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                        {
                            this.SaveStateValue(m_SVInstalledMeterDualConfiguration, true);
                            this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, true);

                            result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDDualMeter);
                            result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledDualRegister);

                            //Checkbox control will be visible so enable it.
                            this.EnableCheckBox("chkInstallHighRegister");
                            this.EnableCheckBox("chkInstallLowRegister");
                        }
                        else
                        {
                            this.SaveStateValue(m_SVInstalledMeterDualConfiguration, false);
                            this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, false);

                            result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
                            result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);
                            
                            //Checkbox control will be visible so enable it.
                            this.EnableCheckBox("chkInstallRegister");
                        }

                        
                        // The installed side was swapped, so its controls are rebound; the removed
                        // side is untouched.
                        result += this.GetControlsAndSetBindProperty(false, false, true);

                    }


                    // Both component options are re-enabled after clearing a loaded installed
                    // meter.
                    result += this.SetControlAttribute("chkInstallComponent", "enabled", "True");
                    result += this.SetControlAttribute("chkInstallChildComp", "enabled", "True");
                }
                else
                {
                    //Reset Registers to Removed Meter Configuration
                    if (this.GetStateValue<bool>(m_SVRemovedMeterDualConfiguration))
                    {
                        // Clearing both register fields also reconsiders Install Meter through
                        // EnableMeterCheckbox.
                        result += this.OnLowRegisterDeselected();
                        result += this.OnHighRegisterDeselected();

                        //If the high register does not exist then checkbox cannot be checked
                        if (objRemovableWM.HighRegister.AssetKey > 1)
                        {
                            // As in InitialLoad, a register checkbox is enabled only when the
                            // removed meter has that register.
                            result += this.SetControlAttributeContaining("chkInstallHighRegister", "enabled", "True");
                        }
                        if (objRemovableWM.LowRegister.AssetKey > 1)
                        {
                            result += this.SetControlAttributeContaining("chkInstallLowRegister", "enabled", "True");
                        }
                    }
                    else
                    {
                        // In the single layout the low register field is cleared and the single
                        // checkbox depends on the low register key.
                        result += OnSingleRegisterDeselected();

                        if (objRemovableWM.LowRegister.AssetKey > 1)
                        {
                            result += this.SetControlAttributeContaining("chkInstallRegister", "enabled", "True");
                        }
                    }

                    //Disable Meter Component/ Child Components checkboxes unless the the removed meter already has one (or both)
                    //In that case, should only allow Install Meter for Exchange
                    if (objRemovableWM.MeterComponent.AssetKey > 1)
                    {
                        // Install Component is re-enabled only if the removed meter has a
                        // component.
                        result += this.SetControlAttribute("chkInstallComponent", "enabled", "True");
                    }

                    //ChildComponentGrid isn't cleared!
                    if (this.ChildComponentsExistforRemovedMeter())
                    {
                        result += this.SetControlAttribute("chkInstallChildComp", "enabled", "True");
                    }
                }

                //uncheck meter comp & child comp if there is any
                result += OnMeterComponentDeselected();

                // Runs on both branches, clearing the component field and restoring the installed
                // child components view.
                result += OnChildComponentsDeselected();
            }

            // The installed ID box is disabled and made optional, and the create link is hidden.
            result += this.SetControlAttribute(m_InstallableAssetId, "enabled", "False");
            result += this.SetControlAttribute(m_InstallableAssetId, "Required", "False");
            result += this.SetControlAttribute("lblCreateMeter", "Visible", "False");

            return result;
        }

        /// <summary>
        /// No dependencies, no resetting, disables Install Meter checkbox and activates Meter Component control field
        /// </summary>
        /// <returns></returns>
        public Result OnMeterComponentSelected()
        {
            // Enables the installed meter component search edit, makes it required and shows its
            // create link, then disables Install Meter, since the two kinds of exchange exclude
            // each other.
            Result result = Result.Success;

            string meterCompID = this.GetDecoratedName("ACInstalledMeterComp_SearchEdit_ebID");
            result += this.SetControlAttributeContaining(meterCompID, "enabled", "True");
            result += this.SetControlAttributeContaining(meterCompID, "Required", "True");
            result += this.SetControlAttribute("lblCreateMeterComponent", "Visible", "True");
            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");
            
            return result;
        }

        /// <summary>
        /// Clears the MeterComponent control field and disables it.
        /// 
        /// If the removed meter is loaded then enables the Install Meter checkbox.
        /// This is the case when the user has unchecked a meter component but has not yet selected an installed meter.
        /// </summary>
        /// <returns></returns>
        public Result OnMeterComponentDeselected()
        {
            // Clears and disables the installed meter component field. Install Meter is then
            // reconsidered through EnableMeterCheckbox, but only when the removed meter is loaded.
            Result result = Result.Success;

            string meterCompID = this.GetDecoratedName("ACInstalledMeterComp_SearchEdit_ebID");
            result += this.SetControlValueContaining(meterCompID, NullDefault.StringDefault);
            result += this.SetControlAttributeContaining(meterCompID, "enabled", "False");
            result += this.SetControlAttributeContaining(meterCompID, "Required", "False");
            result += this.SetControlAttribute("lblCreateMeterComponent", "Visible", "False");

            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                result += EnableMeterCheckbox();
            }

            return result;
        }

        /// <summary>
        /// Event handles when the single register is selected, and removed meter has a single register.
        /// </summary>
        /// <returns></returns>
        public Result OnSingleRegisterSelected()
        {
            // For the single layout, the low register search edit is enabled and required, and
            // Install Meter is disabled.
            Result result = Result.Success;

            //Enable and show Installed Meter Single Register
            string lowRegID = this.GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
            result += this.SetControlAttributeContaining(lowRegID, "enabled", "True");
            result += this.SetControlAttributeContaining(lowRegID, "Required", "True");
            result += this.SetControlAttributeContaining("lblCreateRegister", "Visible", "True");

            //Disable Install Meter checkbox
            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");
            return result;
        }
        public Result OnSingleRegisterDeselected()
        {
            // Clears the single register field and makes it optional. EnableMeterCheckbox
            // re-enables Install Meter only if no other partial option is still checked.
            Result result = Result.Success;

            //Clear and disable Installed Meter Single Register control
            string lowRegID = this.GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
            result += this.SetControlValueContaining(lowRegID, NullDefault.StringDefault);
            result += this.SetControlAttributeContaining(lowRegID, "enabled", "False");
            result += this.SetControlAttributeContaining(lowRegID, "Required", "False");
            result += this.SetControlAttributeContaining("lblCreateRegister", "Visible", "False");

            //Enable Install Meter checkbox if allowed
            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                result += EnableMeterCheckbox();
            }          
            return result;
        }

        /// <summary>
        /// Event handles when the Low register is selected, and removed meter has a dual configuration
        /// </summary>
        /// <returns></returns>
        public Result OnLowRegisterSelected()
        {
            // Dual layout: enables the low register search edit and its create link, and disables
            // Install Meter.
            Result result = Result.Success;

            //Enable and show Installed Meter Low Register control (dual removed configuration)
            string lowRegID = this.GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
            result += this.SetControlAttributeContaining(lowRegID, "enabled", "True");
            result += this.SetControlAttributeContaining(lowRegID, "Required", "True");
            result += this.SetControlAttributeContaining("lblCreateLowRegister", "Visible", "True");

            //Disable Install Meter checkbox
            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");
            return result;
        }
        public Result OnLowRegisterDeselected()
        {
            // Dual layout: clears and disables the low register field, then reconsiders Install
            // Meter.
            Result result = Result.Success;

            //Clear and disable Installed Meter Low Register control (dual removed configuration)
            string lowRegID = this.GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
            this.SetControlValueContaining(lowRegID, NullDefault.StringDefault);
            result += this.SetControlAttributeContaining(lowRegID, "enabled", "False");
            result += this.SetControlAttributeContaining(lowRegID, "Required", "False");
            result += this.SetControlAttributeContaining("lblCreateLowRegister", "Visible", "False");

            //Enable Install Meter checkbox if allowed
            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                result += EnableMeterCheckbox();
            }
            return result;
        }

        /// <summary>
        /// Event handles when the High register is selected, and removed meter has a dual configuration
        /// </summary>
        /// <returns></returns>
        public Result OnHighRegisterSelected()
        {
            // Dual layout: enables the high register search edit and its create link, and disables
            // Install Meter.
            Result result = Result.Success;

            //Enable and show Installed Meter High Register control (dual removed configuration)
            string highRegID = this.GetDecoratedName("ACInstalledHighReg_SearchEdit_ebID");
            result += this.SetControlAttributeContaining(highRegID, "enabled", "True");
            result += this.SetControlAttributeContaining(highRegID, "Required", "True");
            result += this.SetControlAttributeContaining("lblCreateHighRegister", "Visible", "True");

            //Disable Install Meter checkbox
            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");
            return result;
        }
        public Result OnHighRegisterDeselected()
        {
            // Dual layout: clears and disables the high register field, then reconsiders Install
            // Meter.
            Result result = Result.Success;

            //Clear and disable Installed Meter High Register control (dual removed configuration)
            string highRegID = this.GetDecoratedName("ACInstalledHighReg_SearchEdit_ebID");
            this.SetControlValueContaining(highRegID, NullDefault.StringDefault);
            result += this.SetControlAttributeContaining(highRegID, "enabled", "False");
            result += this.SetControlAttributeContaining(highRegID, "Required", "False");
            result += this.SetControlAttributeContaining("lblCreateHighRegister", "Visible", "False");

            //Enable Install Meter checkbox if allowed
            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                result += EnableMeterCheckbox();
            }
            return result;
        }

        /// <summary>
        /// When at least one child components becomes selected, it shows and loads
        /// the grid with child components and disables install meter.
        /// </summary>
        /// <returns></returns>
        public Result OnChildComponentsSelected()
        {
            Result result = Result.Success;

            // The exchange grid view replaces the installed components view before the grid is
            // filled, so the fill finds the new grid.
            result += this.SwapView("uccExchangeComponents", this.PagePath + _ExchangeChildComponents);
            result += this.LoadExchangeMeterChildComponentsGrid();

            //Disable Install Meter checkbox
            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");

            return result;

        }

        /// <summary>
        /// When all child components become deselected, it hides the exchange
        /// grid and enables install meter.
        /// </summary>
        /// <returns></returns>
        public Result OnChildComponentsDeselected()
        {
            Result result = Result.Success;

            // Restores the default installed components view; the exchange grid's entries are not
            // kept.
            result += this.SwapView("uccExchangeComponents", this.PagePath + _InstalledChildComponents);

            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                result += EnableMeterCheckbox();
            }

            return result;
        }

        /// <summary>
        /// Changes the Removed and Installed MeterId of any edited rows.
        /// </summary>
        /// <returns></returns>
        public Result OnExchangeChildComponentUpdate()
        {
            // Checks an edited installed ID in the child component exchange grid. The ID must load
            // as an existing component and differ from the removed ID, compared ignoring case. If
            // it does, grid edits are accepted and the ID is written into the source row with the
            // same gcAssetKey, which is then accepted and the grid refreshed.
            Result result = Result.Success;

            string gridID = this.GetDecoratedName("gExchangeComponents");
            if (gridID != null)
            {
                GridState gs = (GridState)this.GetControlValue(gridID);

                if (gs != null && gs.UpdatedRows.Count > 0)
                {
                    // Only the first updated row is examined, and an empty installed ID is
                    // ignored.
                    string newInstalledId = Converter.CastToString(gs.UpdatedRows[0].Cells["gcINSTALLEDID"].Value);

                    if (!string.IsNullOrEmpty(newInstalledId))
                    {
                        IWaterMeterComponent tempMeterComponent = this.NewComponent<IWaterMeterComponent>();
                        tempMeterComponent.ID = newInstalledId;

                        result += tempMeterComponent.LoadByID();
                        // An ID that loads no component gets an InvalidComponent message on the
                        // installed ID column.
                        if (result.IsSuccess && !result.IsNoDataFound)
                        {
                            //the id of the child component already exist somewhere
                            string newRemovedId = Converter.CastToString(gs.UpdatedRows[0].Cells["gcREMOVEDID"].Value);

                            string undoInstalledId = Converter.CastToString(gs.UpdatedRows[0].Cells["gcINSTALLEDID"].Value);
                            int assetKey = Converter.CastToInt(gs.UpdatedRows[0].Cells["gcAssetKey"].Value);

                            if (!string.IsNullOrEmpty(newRemovedId))
                            {
                                // For example, removed "CMP-A" and installed "cmp-a" count as the
                                // same, and a ComponentTheSame message is shown on the column.
                                if (newInstalledId.Equals(newRemovedId, StringComparison.OrdinalIgnoreCase))
                                {
                                    //show error message and change back to original value
                                    result += this.SetValidationMessage(gridID + "!gcINSTALLEDID", this.LoadLocalString("ComponentTheSame"));
                                }
                                else
                                {
                                    result += gs.AcceptEdits();

                                    // Rows are matched by gcAssetKey, and the loop stops at the
                                    // first match.
                                    foreach (DataRow myRow in ((DataView)gs.DataSource).Table.Rows)
                                    {
                                        int rowAssetKey = Converter.CastToInt(myRow["gcAssetKey"]);

                                        if (rowAssetKey == assetKey)
                                        {
                                            myRow["gcINSTALLEDID"] = undoInstalledId;
                                            myRow.AcceptChanges();
                                            break;
                                        }
                                    }

                                    // Refreshing pushes the accepted row values back to the grid
                                    // on the page.
                                    gs.Refresh(true);
                                }
                            }
                        }
                        else
                        {
                            result += this.SetValidationMessage(gridID + "!gcINSTALLEDID", this.LoadLocalString("InvalidComponent"));
                        }
                    }
                }
            }




            return result;
        }

        /// <summary>
        /// Lookup function which only looks for mechanical & capital components.
        /// </summary>
        /// <returns></returns>
        public Result OnOpenAssetLookup()
        {
            // Opens the component lookup, passing the current value of the control that raised the
            // event.
            Result result = Result.Success;
            string controlId = this.GetControlValueContaining(VContext.SourceID).ToString();

            result += this.CallChildApplet("Welririx.AssetManagement.Water.WaterComponentPopupApplet",
            new EventDelegate(this.ComponentPopupClosed), controlId);

            return result;
        }

        /// <summary>
        /// Writes the returned value at index 1 into the control that opened the lookup.
        /// </summary>
        public Result ComponentPopupClosed(params object[] val)
        {
            Result result = Result.Success;

            if (val != null && val.Length > 0)
            {
                result += this.SetControlValueContaining(VContext.SourceID, val[1]);
            }

            return result;
        }

        /* *************************************************
         * BUTTONS CLICK EVENTS & TEXT CHANGE EVENTS - END
         * ************************************************* */

        #endregion

        #region Private Functions
        /// <summary>
        /// Enables the install meter checkbox only if no exchanges have been made and
        /// the Installed Meter is loaded
        /// </summary>
        /// <returns>Result object indicating success or failure</returns>
        private Result EnableMeterCheckbox()
        {
            // Enables Install Meter when no register, component or child component option is
            // checked. The register checkboxes examined follow the installed meter's configuration
            // if it is loaded, otherwise the removed meter's. Its only action is enabling, never
            // disabling.
            Result result = Result.Success;
            bool enableMeterCheckBox = true;

            IWaterMeter objInstalledWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);
            if (objInstalledWaterMeter.IsLoaded)
            {
                if (objInstalledWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                {
                    bool highRegChecked = this.GetControlValContaining<bool>("chkInstallHighRegister");
                    if (highRegChecked)
                    {
                        enableMeterCheckBox = false;
                    }

                    bool lowRegChecked = this.GetControlValContaining<bool>("chkInstallLowRegister");
                    if (lowRegChecked)
                    {
                        enableMeterCheckBox = false;
                    }
                }
                else
                {
                    bool regChecked = this.GetControlValContaining<bool>("chkInstallRegister");
                    if (regChecked)
                    {
                        enableMeterCheckBox = false;
                    }
                }
            }
            else
            {
                //in case installed meter does not exist but removed meter fields still remain on.
                IWaterMeter objRemovableWaterMeter = CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

                if (objRemovableWaterMeter.IsLoaded)
                {
                    if (objRemovableWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                    {
                        bool highRegChecked = this.GetControlValContaining<bool>("chkInstallHighRegister");
                        if (highRegChecked)
                        {
                            enableMeterCheckBox = false;
                        }

                        bool lowRegChecked = this.GetControlValContaining<bool>("chkInstallLowRegister");
                        if (lowRegChecked)
                        {
                            enableMeterCheckBox = false;
                        }
                    }
                    else
                    {
                        bool regChecked = this.GetControlValContaining<bool>("chkInstallRegister");
                        if (regChecked)
                        {
                            enableMeterCheckBox = false;
                        }
                    }
                }
            }

            // Component and child component options block Install Meter whatever the register
            // layout.
            bool meterChecked = this.GetControlValContaining<bool>("chkInstallComponent");

            if (meterChecked)
            {
                enableMeterCheckBox = false;
            }

            bool childChecked = this.GetControlValContaining<bool>("chkInstallChildComp");

            if (childChecked)
            {
                enableMeterCheckBox = false;
            }

            // Nothing is done when any option is checked, so the checkbox keeps its current state.
            if (enableMeterCheckBox)
                result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "True");

            return result;
        }

        /// <summary>
        /// Displays a localized message, either in a message box or as a validation message on a control
        /// </summary>
        /// <param name="p_strMsgID">Resource id of the message</param>
        /// <param name="p_strControlID">Control to attach the message to, or empty for a message box</param>
        /// <returns>A result object indicating success or failure</returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            // Loads a localized message by resource ID. An empty control ID shows it in a warning
            // box; any other ID attaches it as a validation message to the decorated control. A
            // missing resource adds UNABLEToReadResource, and a failed display adds
            // FAILEDOperation.
            Result result = Result.Success;

            string sMessage = NullDefault.StringDefault;
            result += ServerApplication.Strings.LoadLocalString(ref sMessage, this, p_strMsgID);

            if (result.IsSuccess)
            {

                if (p_strControlID.Equals(NullDefault.StringDefault))
                {
                    result += this.OpenMessageBox(sMessage, CmdShowMessageBox.MessageBoxType.Warning);
                }
                else
                {
                    result += this.Page.AddCommand(new CmdSetValidationMsg(this.GetDecoratedName(p_strControlID), sMessage));
                }

                if (!result.IsSuccess)
                {
                    result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                        "DisplayMessage() failed.");
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Severe,
                    "Unable to read resource file in DisplayMessage().");
            }

            return result;
        }

        /// <summary>
        /// Builds the incoming meter, applies expiry values to the outgoing meter, and calls
        /// ExchangeAsset on the outgoing meter with both readings. A fresh meter object is loaded
        /// from the installable asset's key instead of using the bound one directly.
        /// </summary>
        private Result ExchangeAsset()
        {
            Result result = Result.Success;

            // Process exchange   
            IWaterMeter installableAssetWaterMeter =  this.NewComponent(m_WATERMETERMoniker, CurrentUser) as IWaterMeter;

            if (installableAssetWaterMeter != null)
            {
                // This loads by the installable asset's key, which ValidateInstallableAssetUnitId
                // set while validating the save.
                result += LoadInstallableAssetByAssetKey(installableAssetWaterMeter);

                if (result.IsSuccess)
                {
                    IMeterReading objRemovableAssetMeterReading = this.CompList.GetByID(m_REMOVABLEASSETMETERREADING) as IMeterReading;
                    IMeterReading objInstallableAssetMeterReading = this.CompList.GetByID(m_INSTALLABLEASSETMETERREADING) as IMeterReading;

                    if (objRemovableAssetMeterReading != null && objInstallableAssetMeterReading != null)
                    {
                        IWaterMeter objRemovableWaterMeter = this.CompList.GetByID(m_BIND_REMOVABLEMETER) as IWaterMeter;

                        if (objRemovableWaterMeter != null)
                        {
                            //Retrieves the expire date and expired by values from the ui controls. 
                            result += GetExpireValuesFromControls(objRemovableWaterMeter);

                            // The exchange runs only after the expiry values were copied
                            // successfully.
                            if (result.IsSuccess)
                            {
                                result += objRemovableWaterMeter.ExchangeAsset(
                                        objRemovableAssetMeterReading,
                                        objInstallableAssetMeterReading,
                                        installableAssetWaterMeter);
                            }
                        }
                    }
                    else
                    {
                        // Reached when either reading is missing from CompList.
                        result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "Failed while reading from Complist in ExchangeAsset().");
                    }
                }
            }
            else
            {
                // Reached when NewComponent does not return a water meter.
                result += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Severe,
                    "Unable to allocate Water Meter object in ExchangeAsset().");
            }

            return result;
        }
        /// <summary>
        /// Loads the installable water meter by the key of the installable asset.
        /// </summary>
        /// <param name="p_objInstallableWaterMeter"></param>
        /// <returns></returns>
        private Result LoadInstallableAssetByAssetKey(IWaterMeter p_objInstallableWaterMeter)
        {
            // Loads the given meter by the installable asset's key. It then copies across the
            // installed date, service status and location information that the user set on the
            // bound installable meter, since LoadByKey fills the meter from its stored record.
            Result result = Result.Success;

            Welririx.AssetManagement.IAsset asset = CompList.GetByID(m_INSTALLABLEASSET) as Welririx.AssetManagement.IAsset;

            if (asset != null)
            {
                p_objInstallableWaterMeter.AssetKey = asset.AssetKey;
                result += p_objInstallableWaterMeter.LoadByKey();

                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {
                       IWaterMeter objInstalledWaterMeter = CompList.GetByID(m_BIND_INSTALLABLEMETER) as IWaterMeter;

                       if (objInstalledWaterMeter != null)
                       {
                           // Copying from the bound meter is needed because the meter just loaded
                           // carries stored values, not the user's entries.
                           p_objInstallableWaterMeter.InstalledDate = objInstalledWaterMeter.InstalledDate;
                           p_objInstallableWaterMeter.ServiceStatus.Code = objInstalledWaterMeter.ServiceStatus.Code;
                           p_objInstallableWaterMeter.LocationBasedInformationForNewMeter = objInstalledWaterMeter.LocationBasedInformationForNewMeter;
                       }
                       else
                       {
                           result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                               "Failed to get Water Meter object's reference from Complist in LoadInstallableAssetByAssetKey().");
                       }
                    }
                    else
                    {
                        // No meter exists for the asset's key; the key is included in the message.
                        result += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Severe,
                            "No data found against" + asset.AssetKey + " in LoadInstallableAssetByAssetKey().");
                    }
                }
                else
                {
                    // Reached when LoadByKey returned a failed Result.
                    result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Severe,
                        "Failed while loading Water Meter object in LoadInstallableAssetByAssetKey().");
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Failed to get Asset object's reference from Complist in LoadInstallableAssetByAssetKey().");
            }

            return result;
        }
        /// <summary>
        /// Loads the installable meter from the saved ID and compares its configuration with the
        /// stored installed layout flag. Only when they differ are the installed views swapped and
        /// rebound, with the reason code carried over. The installed child component grid is then
        /// reloaded and ToChildApplets called.
        /// </summary>
        private Result CheckInstallableMeterRegisterConfiguration()
        {
            Result result = Result.Success;

            // Previous layout, stored in view state by InitialLoad, ResetExchangeOptions and this
            // method.
            bool prevDualConfiguration = (bool)this.GetStateValue(m_SVInstalledMeterDualConfiguration);
            bool currentConfiguration = false;

            Welririx.AssetManagement.IAsset tempAsset = this.CompList.GetById<Welririx.AssetManagement.IAsset>(m_INSTALLABLEASSET);

            if (tempAsset != null)
            {
                // The ID comes from view state rather than the ID box, so callers must save the
                // selected ID first.
                tempAsset.ID = Converter.CastToString(this.GetStateValue(m_SVSelectedInstallableAssetId));
                tempAsset.AssetType.AssetType = m_AssetType;
                result += tempAsset.LoadAssetByIDandType();

                if (result.IsSuccess && tempAsset.IsLoaded)
                {
                    IWaterMeter tempWaterMeter = this.CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

                    if (tempWaterMeter != null)
                    {
                        // The exchange date and service status bound to this meter are saved
                        // before reloading it by key, so the user's entries survive the load.
                        System.DateTime installedDate = tempWaterMeter.InstalledDate;
                        string status = tempWaterMeter.ServiceStatus.Code;

                        tempWaterMeter.AssetKey = tempAsset.AssetKey;
                        result += tempWaterMeter.LoadByKey();

                        if (tempWaterMeter.IsLoaded)
                        {
                            //Restoring values if these were cleared during LoadByKey()
                            tempWaterMeter.InstalledDate = installedDate;
                            tempWaterMeter.ServiceStatus.Code = status;

                            //Check if there's any difference, if so, we need to change the config
                            if (tempWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                            {
                                // A High configuration means dual; anything else is single.
                                currentConfiguration = true;
                            }

                            if (prevDualConfiguration != currentConfiguration)
                            {
                                //Install Meter Reaon holds removed or replaced
                                IMeterReading objInstallableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_INSTALLABLEASSETMETERREADING);
                                // The reason code is read before the swap and written back after
                                // rebinding.
                                string reason = objInstallableAssetMeterReading.Reason.Code;

                                if (currentConfiguration)
                                {

                                    result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDDualMeter);
                                    result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledDualRegister);
                                }
                                else
                                {

                                    result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
                                    result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);
                                }

                                if (result.IsSuccess)
                                {
                                    // The new layout flag is stored before rebinding, because the
                                    // bind step reads it to decide whether the high reading box is
                                    // bound.
                                    this.SaveStateValue(m_SVInstalledMeterDualConfiguration, currentConfiguration);
                                    result += this.GetControlsAndSetBindProperty(false, false, true);

                                    //Sets the reason back because swaping views cleared the value.
                                    this.SetControlValueContaining("ebInstallableAssetReason", reason);
                                }

                                this.PerformToWindow = true;
                            }


                            //Previous HW meter values should still be the same.  Reload grids and update page.
                            result += this.LoadInstalledMeterChildComponentsGrid();
                            // These run whether or not the layout changed, so the installed child
                            // grid always reflects the newly loaded meter.
                            result += this.ToChildApplets();
                        }

                    }
                }
                else
                {
                    // Reached when the asset load failed or found no loaded asset for that ID and
                    // type.
                    result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Severe,
                        "Unable to create Water Metr Object in CheckInstallableMeterRegisterConfiguration(). ");
                }

            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Failed while retrieving the Reference of Asset Object from Complist in CheckInstallableMeterRegisterConfiguration(). ");
            }

            return result;
        }
        /// <summary>
        /// Reads a boolean control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_bControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            // Reads a checkbox value as a boolean. An empty value leaves the caller's variable
            // unchanged, so the caller's starting value acts as the default. A missing control
            // adds NOCONTROLFound.
            Result result = Result.Success;

            object objControlValue = this.GetControlValue(this.GetDecoratedName(p_strControlName));

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(objControlValue));
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                    "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
            }
            return result;
        }
        /// <summary>
        /// Reads a numeric control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dbControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref System.Double p_dbControlValue)
        {
            // Reads a number. When the form value is null, it falls back to the text of the
            // EditBox found by decorated name. An empty form value leaves the caller's variable
            // unchanged.
            Result result = Result.Success;
            object objControlValue = this.GetControlValue(this.GetDecoratedName(p_strControlName));

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_dbControlValue = Converter.CastToDouble(objControlValue);
                }
            }
            else
            {
                EditBox ebContrl = this.FindControl(this.GetDecoratedName(p_strControlName)) as EditBox;

                if (ebContrl != null)
                {
                    // The fallback converts the text box's Text directly, including when it is
                    // empty.
                    p_dbControlValue = Converter.CastToDouble(((System.Web.UI.WebControls.TextBox)ebContrl).Text);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue.");
                }

            }
            return result;
        }
        /// <summary>
        /// Reads a string control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_strControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref System.String p_strControlValue)
        {
            // Reads text. The first lookup uses GetControlValueContaining with the name as given,
            // and the fallback finds the EditBox by decorated name. An empty value keeps the
            // caller's default.
            Result result = Result.Success;

            object objControlValue = this.GetControlValueContaining(p_strControlName);

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_strControlValue = Converter.CastToString(objControlValue);
                }
            }
            else
            {
                EditBox ebContrl = this.FindControl(this.GetDecoratedName(p_strControlName)) as EditBox;

                if (ebContrl != null)
                {
                    p_strControlValue = ebContrl.Text;
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
                }

            }
            return result;
        }
        /// <summary>
        /// Reads a date control value.
        /// </summary>
        /// <param name="p_strControlName"></param>
        /// <param name="p_dtControlValue"></param>
        /// <returns></returns>
        private Result GetFormControlValue(string p_strControlName, ref System.DateTime p_dtControlValue)
        {
            // Reads a date. A form value is converted with Convert.ToDateTime, which parses text
            // using the current culture. In the fallback, empty text keeps the caller's default.
            Result result = Result.Success;
            object objControlValue = this.GetControlValue(this.GetDecoratedName(p_strControlName));

            if (objControlValue != null)
            {
                if (Converter.CastToString(objControlValue).Length > 0)
                {
                    p_dtControlValue = System.Convert.ToDateTime(objControlValue);
                }
            }
            else
            {
                EditBox ebContrl = this.FindControl(this.GetDecoratedName(p_strControlName)) as EditBox;

                if (ebContrl != null)
                {
                    if (!string.IsNullOrEmpty(((System.Web.UI.WebControls.TextBox)ebContrl).Text)) p_dtControlValue = System.Convert.ToDateTime(((System.Web.UI.WebControls.TextBox)ebContrl).Text);
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                        "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }

            }
            return result;
        }

        /// <summary>
        /// Without the Water Meter Management server license, both estimate templates are hidden. A
        /// missing low reading template adds an error, while a missing high reading template is
        /// passed over.
        /// </summary>
        private Result ShowHideControls()
        {
            Result result = Result.Success;

            if (!CurrentUser.HasPurchasedServerLicense("Water Meter Management"))
            {
                TextTemplate estimateReadingTT = this.FindControl("ttEstimateReading") as TextTemplate;

                if (estimateReadingTT != null)
                {
                    estimateReadingTT.Visible = false;
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                        "Unable to find the Estimate Reading text template control in InitialLoad()");
                }
                TextTemplate estimateHighReadingTT = this.FindControl("ttEstimateHighReading") as TextTemplate;

                if (estimateHighReadingTT != null)
                {
                    estimateHighReadingTT.Visible = false;
                }
            }

            return result;
        }
        /// <summary>
        /// Clears the expire asset controls.
        /// </summary>
        /// <returns></returns>
        private Result ClearAssetInformation()
        {
            // Unchecks Expire Asset and clears and disables the Expired By and Expired Date
            // fields.
            Result result = Result.Success;

            result += this.SetControlValueContaining(m_EXPIREASSETCheckBox, false);
            result += this.SetExpireAssetControlValues(false, NullDefault.StringDefault, NullDefault.DateTimeDefault);

            return result;
        }

        /// <summary>
        /// Clear control values
        /// </summary>
        /// <returns>A result object indicating success or failure</returns>
        private Result ClearControlValues( bool p_bClear)
        {
            // Clears the removed side, the child grids and every bound component, and returns both
            // sides to the single layout. With p_bClear true, initial values are set again. With
            // false, the reason codes and service statuses captured before clearing are put back
            // for the next exchange.
            Result result = Result.Success;

            //Clear Exchange Section
            this.SaveStateValue(m_SVRemovedMeterDualConfiguration, false);
            this.SaveStateValue(m_SVRemovedMeterDualConfigurationChecked, false);
            result += this.SetControlValueContaining(m_RemovableAssetId, NullDefault.StringDefault);          
            
            //Clear Child Components
            string controlID = this.GetDecoratedName("gRemovedComponents");

            // The removed component grid's rows are dropped through its grid state.
            if (controlID != null)
            {
                GridState gsComponents = (GridState)this.GetControlValue(controlID);

                if (gsComponents != null)
                {
                    gsComponents.ClearData();
                }
            }

            string editBoxID = this.GetDecoratedName("ACRemovedMeterComp_SearchEdit_ebID");
            result += this.SetControlValueContaining(editBoxID, NullDefault.StringDefault);

            // Clear everything on the form         
            IWaterMeter objRemovedWaterMeter = this.CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);
            IWaterMeter objInstalledWaterMeter = this.CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

            IMeterReading objRemovedMeterReading = CompList.GetById<IMeterReading>(m_REMOVABLEASSETMETERREADING);
            IMeterReading objInstalledMeterReading = CompList.GetById<IMeterReading>(m_INSTALLABLEASSETMETERREADING);

            Welririx.AssetManagement.IAsset objRemovableAsset = CompList.GetById<Welririx.AssetManagement.IAsset>(m_REMOVABLEASSET);
            Welririx.AssetManagement.IAsset objInstallableAsset = CompList.GetById<Welririx.AssetManagement.IAsset>(m_INSTALLABLEASSET);

            // These values are captured before the components are cleared, because Clear would
            // otherwise lose them.
            string removedServStatus = objRemovedWaterMeter.ServiceStatus.Code;
            string installedServStatus = objInstalledWaterMeter.ServiceStatus.Code;
            string removedMeterReading = objRemovedMeterReading.Reason.Code;
            string installedMeterReading = objInstalledMeterReading.Reason.Code;

            // All six CompList components are cleared, not replaced, so the keys remain
            // registered.
            result += objRemovedWaterMeter.Clear();
            result += objRemovedMeterReading.Clear();
            result += objInstalledWaterMeter.Clear();
            result += objInstalledMeterReading.Clear();
            result += objRemovableAsset.Clear();
            result += objInstallableAsset.Clear();

            //Revert back to removed defaults
            result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDSingleMeter);
            result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedSingleRegister);
            result += this.GetControlsAndSetBindProperty(false, true, false);

            result += this.ResetExchangeOptions();

            // The Clear button path re-runs SetInitialValues, so the exchange date and reader
            // return to their defaults.
            if (p_bClear)
            {
                //Clear Service Status and Set Values
                result += this.SetInitialValues();
                this.PerformToWindow = true;
            }
            else
            {
                //Restore Service Status after one asset was exchanged
                //and set default where if applicable cannot be found,
                this.SetControlValueContaining("ebRemovableAssetReason", removedMeterReading);
                this.SetControlValueContaining("ebInstallableAssetReason", installedMeterReading);
                objRemovedWaterMeter.ServiceStatus.Code = removedServStatus;
                objInstalledWaterMeter.ServiceStatus.Code = installedServStatus;
            }

            result += this.ShowHideControls();

            // Both stored IDs are emptied last, so typing the same ID again is treated as a new
            // selection.
            this.SaveStateValue(m_SVSelectedRemovableAssetId, NullDefault.StringDefault);
            this.SaveStateValue(m_SVSelectedInstallableAssetId, NullDefault.StringDefault);

            return result;
        }

        /// <summary>
        /// Resets the installed meter view and the exchange option checkboxes.
        /// </summary>
        /// <returns></returns>
        private Result ResetExchangeOptions()
        {
            // Returns the installed side to the single layout and unchecks and disables each
            // exchange option. When an option was not checked, its field or view is cleared
            // directly instead.
            Result result = Result.Success;

            //Configuration for Installed Meter 
            this.SaveStateValue(m_SVInstalledMeterDualConfiguration, false);
            this.SaveStateValue(m_SVInstalledMeterDualConfigurationChecked, false);
            result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
            result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);
            // The single register checkbox starts disabled until a removed meter with a register
            // is loaded.
            this.DisableCheckBox("chkInstallRegister");
            result += this.GetControlsAndSetBindProperty(false, false, true);

             // Revert back the exchange option checkboxes
                
            // Reset checkbox Install Meter
            if (this.GetControlValContaining<bool>("chkInstallMeter"))
            {
                // Only the checked attribute is cleared here, and the enabled state is set
                // separately below.
                result += this.SetControlAttributeContaining("chkInstallMeter", "checked", "False");
            }

            result += this.SetControlAttributeContaining("chkInstallMeter", "enabled", "False");

            // Reset checkbox Install Component
            if (this.GetControlValContaining<bool>("chkInstallComponent"))
            {
                // A checked component box is unchecked; an unchecked one has its installed
                // component ID emptied directly.
                result += this.SetControlAttributeContaining("chkInstallComponent", "checked", "False");
            }
            else
            {
                string editBoxID = this.GetDecoratedName("ACInstalledMeterComp_SearchEdit_ebID");
                result += this.SetControlValueContaining(editBoxID, NullDefault.StringDefault);
            }

            result += this.SetControlAttributeContaining("chkInstallComponent", "enabled", "False");

            // Reset checkbox Install Child Components
            if (this.GetControlValContaining<bool>("chkInstallChildComp"))
            {
                // A checked child component box is unchecked; an unchecked one has the installed
                // components view restored.
                result += this.SetControlAttributeContaining("chkInstallChildComp", "checked", "False");
            }
            else
            {
                result += this.SwapView("uccExchangeComponents", this.PagePath + _InstalledChildComponents);
            }

            result += this.SetControlAttributeContaining("chkInstallChildComp", "enabled", "False");

            return result;
        }
        /// <summary>
        /// Sets the bind properties of the page controls.
        /// </summary>
        /// <param name="bInitiaload"></param>
        /// <param name="bRefreshRemovable"></param>
        /// <param name="bRefreshInstallable"></param>
        /// <returns></returns>
        private Result GetControlsAndSetBindProperty(bool bInitiaload, bool bRefreshRemovable, bool bRefreshInstallable)
        {
            // On initial load, binds the exchange, removed and installed controls to their
            // CompList paths and monikers. Later calls rebind only the sides whose views were
            // swapped, and bind the high reading box only in the dual layout. Each bind path
            // starts with a CompList key, such as RemovableMeterReading.Reading.
            Result result = Result.Success;

            string bindPropertyValue = NullDefault.StringDefault;

            if (bInitiaload)
            {
                //Exchange section               
                bindPropertyValue = "BindedInstallableWaterMeter.InstalledDate";
                // The exchange date is bound to the installable meter's InstalledDate, which
                // ExchangeAsset and the register exchange use as the reading date.
                result += this.SetBindPropertyForEditBox(m_ExchangeDate, bindPropertyValue, m_WATERMETERMoniker);

                bindPropertyValue = "InstallableMeterReading.ReadBy.EmployeeID";
                result += this.SetBindPropertyForEditBox("ebExchangedBy", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "InstallableMeterReading.Source.Code";
                result += this.SetBindPropertyForEditBox("ebReadingSource", bindPropertyValue, m_METERREADINGMoniker);

                //Removable Asset Section
                bindPropertyValue = "RemovableAsset.ID";
                // The removable ID box is bound to RemovableAsset.ID, which
                // OnTextChangeRemovableAssetId reads back.
                result += this.SetBindPropertyForEditBox(m_RemovableAssetId, bindPropertyValue, m_ASSETMoniker);

                bindPropertyValue = "BindedRemovableWaterMeter.ServiceStatus.Code";
                result += this.SetBindPropertyForEditBox(m_RemovableAssetServiceStatus, bindPropertyValue, m_WATERMETERMoniker);

                bindPropertyValue = "RemovableMeterReading.Reading";
                result += this.SetBindPropertyForEditBox(m_RemovableAssetReading, bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "RemovableMeterReading.ReaderCode.Code";
                result += this.SetBindPropertyForEditBox("ebRemovableAssetReaderCode", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "RemovableMeterReading.Reason.Code";
                result += this.SetBindPropertyForEditBox("ebRemovableAssetReason", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "RemovableMeterReading.FieldNotes";
                result += this.SetBindPropertyForEditBox("ebRemovableAssetFieldNotes", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "BindedRemovableWaterMeter.Position";
                result += this.SetBindPropertyForEditBox(m_RemovableAssetPosition, bindPropertyValue, m_WATERMETERMoniker);

                bindPropertyValue = "BindedRemovableWaterMeter.InstalledDate";
                result += this.SetBindPropertyForEditBox(m_InstalledDate, bindPropertyValue, m_WATERMETERMoniker);

                bindPropertyValue = "RemovableMeterReading.IsEstimate";
                result += this.SetBindPropertyForCheckBox("chkRemovableAssetEstimated", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "RemovableMeterReading.IsReadyToBill";
                result += this.SetBindPropertyForCheckBox("chkRemovableAssetReadyToBill", bindPropertyValue, m_METERREADINGMoniker);

                //Installable Asset Section
                bindPropertyValue = "InstallableAsset.ID";
                // The installable ID box is bound to InstallableAsset.ID, which
                // OnTextChangeInstallableAssetId reads back.
                result += this.SetBindPropertyForEditBox(m_InstallableAssetId, bindPropertyValue, m_ASSETMoniker);

                bindPropertyValue = "BindedInstallableWaterMeter.ServiceStatus.Code";
                result += this.SetBindPropertyForEditBox(m_InstallableAssetServiceStatus, bindPropertyValue, m_WATERMETERMoniker);

                bindPropertyValue = "InstallableMeterReading.Reading";
                result += this.SetBindPropertyForEditBox(m_InstallableAssetReading, bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "InstallableMeterReading.ReaderCode.Code";
                result += this.SetBindPropertyForEditBox("ebInstallableAssetReaderCode", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "InstallableMeterReading.Reason.Code";
                result += this.SetBindPropertyForEditBox("ebInstallableAssetReason", bindPropertyValue, m_METERREADINGMoniker);

                bindPropertyValue = "InstallableMeterReading.FieldNotes";
                result += this.SetBindPropertyForEditBox("ebInstallableAssetFieldNotes", bindPropertyValue, m_METERREADINGMoniker);
            }
            else
            {
                // Only the controls that a removed-side view swap replaces are rebound here; the
                // ID and service status boxes keep their bindings.
                if (bRefreshRemovable)
                {
                    // Removable Asset Section
                    if ((bool)(this.GetStateValue(m_SVRemovedMeterDualConfiguration)))
                    {
                        // The high reading box is bound only while the removed dual flag is true;
                        // in the single layout it is left unbound.
                        bindPropertyValue = "RemovableMeterReading.HighReading";
                        result += this.SetBindPropertyForEditBox(m_RemovableAssetHighReading, bindPropertyValue, m_METERREADINGMoniker);
                    }

                    bindPropertyValue = "RemovableMeterReading.Reading";
                    result += this.SetBindPropertyForEditBox(m_RemovableAssetReading, bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "RemovableMeterReading.ReaderCode.Code";
                    result += this.SetBindPropertyForEditBox("ebRemovableAssetReaderCode", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "RemovableMeterReading.Reason.Code";
                    result += this.SetBindPropertyForEditBox("ebRemovableAssetReason", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "RemovableMeterReading.FieldNotes";
                    result += this.SetBindPropertyForEditBox("ebRemovableAssetFieldNotes", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "BindedRemovableWaterMeter.Position";
                    result += this.SetBindPropertyForEditBox(m_RemovableAssetPosition, bindPropertyValue, m_WATERMETERMoniker);

                    bindPropertyValue = "BindedRemovableWaterMeter.InstalledDate";
                    result += this.SetBindPropertyForEditBox(m_InstalledDate, bindPropertyValue, m_WATERMETERMoniker);

                    bindPropertyValue = "RemovableMeterReading.IsEstimate";
                    result += this.SetBindPropertyForCheckBox("chkRemovableAssetEstimated", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "RemovableMeterReading.IsReadyToBill";
                    result += this.SetBindPropertyForCheckBox("chkRemovableAssetReadyToBill", bindPropertyValue, m_METERREADINGMoniker);
                }

                // The installed side is rebound without touching its ID and status boxes.
                if (bRefreshInstallable)
                {
                    // Installable Asset Section
                    if ((bool)(this.GetStateValue(m_SVInstalledMeterDualConfiguration)))
                    {
                        // The installed high reading box is bound only while the installed dual
                        // flag is true.
                        bindPropertyValue = "InstallableMeterReading.HighReading";
                        result += this.SetBindPropertyForEditBox(m_InstallableAssetHighReading, bindPropertyValue, m_METERREADINGMoniker);
                    }
                    
                    bindPropertyValue = "InstallableMeterReading.Reading";
                    result += this.SetBindPropertyForEditBox(m_InstallableAssetReading, bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "InstallableMeterReading.ReaderCode.Code";
                    result += this.SetBindPropertyForEditBox("ebInstallableAssetReaderCode", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "InstallableMeterReading.Reason.Code";
                    result += this.SetBindPropertyForEditBox("ebInstallableAssetReason", bindPropertyValue, m_METERREADINGMoniker);

                    bindPropertyValue = "InstallableMeterReading.FieldNotes";
                    result += this.SetBindPropertyForEditBox("ebInstallableAssetFieldNotes", bindPropertyValue, m_METERREADINGMoniker);
                }
            }

            return result;
        }
        /// <summary>
        /// Sets the bind property and moniker of an edit box.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns></returns>
        private Result SetBindPropertyForEditBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            // Sets the Bind path and Moniker on an EditBox found by plain ID. A control that is
            // missing, or is not an EditBox, adds NOCONTROLFound naming the ID.
            Result result = Result.Success;

            EditBox control = this.FindControl(p_strControlId) as EditBox;

            if (control != null)
            {
                control.Bind = p_strBindProperty;
                control.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                    p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }

            return result;
        }
        /// <summary>
        /// Sets the bind property and moniker of a check box.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_strBindProperty"></param>
        /// <param name="p_strMoniker"></param>
        /// <returns></returns>
        private Result SetBindPropertyForCheckBox(string p_strControlId, string p_strBindProperty, string p_strMoniker)
        {
            // Same as the EditBox version, for CheckBox controls.
            Result result = Result.Success;

            CheckBox control = this.FindControl(p_strControlId) as CheckBox;

            if (control != null)
            {
                control.Bind = p_strBindProperty;
                control.Moniker = p_strMoniker;
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Severe,
                p_strControlId + " Control not found in SetBindPropertyForCheckBox.");
            }

            return result;
        }
        /// <summary>
        /// Sets the initial exchange date, reader and removed meter child components.
        /// </summary>
        /// <returns></returns>
        private Result SetInitialValues()
        {
            // Defaults the exchange date to the server's current date, sets the reader to the
            // current user's employee and loads the removed meter's child component grid. Missing
            // components are reported, but the remaining steps still run.
            Result result = Result.Success;

            IWaterMeter installableAssetWaterMeter = this.CompList.GetByID(m_BIND_INSTALLABLEMETER) as IWaterMeter;

            if (installableAssetWaterMeter != null)
            {
                // The server's date is used, through ServerApplication.GetDateNow, rather than the
                // browser's.
                installableAssetWaterMeter.InstalledDate = Welririx.Core.ServerApplication.GetDateNow();
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "NULL WaterMeter object in CompList() in SetInitialValues.");
            }

            IMeterReading installableAssetMeterReading = this.CompList.GetByID(m_INSTALLABLEASSETMETERREADING) as IMeterReading;

            if (installableAssetMeterReading != null)
            {
                installableAssetMeterReading.ReadBy.EmployeeID = CurrentUser.Employee.EmployeeID;
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "NULL MeterReading object in CompList() in SetInitialValues.");
            }

            // With no removed meter loaded (key 1 or below) the grid is left as it is.
            result += LoadRemovedMeterChildComponentsGrid();

            return result;
        }

        /// <summary>
        /// OnClickRemovedMeterPopup closes will trigger this 
        /// </summary>
        /// <param name="p_iAssetKey">Asset key of the removed meter</param>
        /// <returns>A result object indicating success or failure</returns>
        private Result SetRemovableAssetInformation(int p_iAssetKey)
        {
            // Reloads the removed meter by key while keeping its chosen service status. When its
            // register layout differs from the stored one, it swaps the removed views, and the
            // installed views too when no installable ID is entered. It then fills the address
            // fields, enables the checkboxes for the parts the meter has, reloads the child grid
            // and calls ToChildApplets.
            Result result = Result.Success;

            IWaterMeter objRemovableWaterMeter = CompList.GetByID(m_BIND_REMOVABLEMETER) as IWaterMeter;

            if (objRemovableWaterMeter != null)
            {
                // The service status is captured before Clear and restored after loading, so the
                // user's status choice for the removed meter survives.
                string prevServiceStatus = objRemovableWaterMeter.ServiceStatus.Code;

                result += objRemovableWaterMeter.Clear();

                if (result.IsSuccess)
                {
                    objRemovableWaterMeter.AssetKey = p_iAssetKey;
                    result += objRemovableWaterMeter.LoadByKey();

                    if (result.IsSuccess)
                    {
                        if (!result.IsNoDataFound)
                        {
                            string repAddr = NullDefault.StringDefault;
                            // Previous removed layout; views change only if the loaded meter's
                            // configuration differs.
                            bool prevDualConfiguration = (bool)this.GetStateValue(m_SVRemovedMeterDualConfiguration);
                            bool currConfiguration = false;

                            if (objRemovableWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.High))
                            {
                                currConfiguration = true;
                            }

                            // For example, switching from a single meter to a High configured
                            // meter swaps the removed side to dual. The installed side also moves
                            // to dual if the installable ID box is empty.
                            if (prevDualConfiguration != currConfiguration)
                            {
                                //Install & Removed Meter Reaon holds removed or replaced
                                IMeterReading objRemovableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_REMOVABLEASSETMETERREADING);
                                string removedReason = objRemovableAssetMeterReading.Reason.Code;

                                IMeterReading objInstallableAssetMeterReading = this.CompList.GetById<IMeterReading>(m_INSTALLABLEASSETMETERREADING);
                                string installedReason = objInstallableAssetMeterReading.Reason.Code;

                                if (currConfiguration)
                                {
                                    result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDDualMeter);
                                    result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedDualRegister);

                                    // An installed meter already chosen keeps its own layout.
                                    string installableAssetID = this.GetControlValContaining<string>(m_InstallableAssetId);

                                    //If the dual PI is empty then change config
                                    if (string.IsNullOrEmpty(installableAssetID))
                                    {
                                        result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledDualRegister);
                                        result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDDualMeter);
                                        this.SaveStateValue(m_SVInstalledMeterDualConfiguration, true);
                                    }
                                }
                                else
                                {
                                    result += this.SwapView("uccRemovedMeter", this.PagePath + m_REMOVEDSingleMeter);
                                    result += this.SwapView("uccRemovedRegisters", this.PagePath + _RemovedSingleRegister);

                                    string installableAssetID = this.GetControlValContaining<string>(m_InstallableAssetId);

                                    //If the single PI is empty then change config
                                    if (string.IsNullOrEmpty(installableAssetID))
                                    {
                                        result += this.SwapView("uccInstalledRegisters", this.PagePath + _InstalledSingleRegister);
                                        result += this.SwapView("uccInstalledMeter", this.PagePath + m_INSTALLEDSingleMeter);
                                        this.SaveStateValue(m_SVInstalledMeterDualConfiguration, false);
                                    }
                                }

                                // The reason codes read before the swap are written back, since
                                // new views bring empty reason boxes.
                                if (result.IsSuccess)
                                {
                                    //Restores values either removed or replaced
                                    this.SetControlValueContaining("ebRemovableAssetReason", removedReason);
                                    this.SetControlValueContaining("ebInstallableAssetReason", installedReason);

                                    result += this.ShowHideControls();
                                }

                                if (result.IsSuccess)
                                {
                                    // The flag is saved before rebinding, because the bind step
                                    // reads it for the high reading box.
                                    this.SaveStateValue(m_SVRemovedMeterDualConfiguration, currConfiguration);
                                    result += this.GetControlsAndSetBindProperty(false, true, true);
                                }

                                this.PerformToWindow = true;
                            }

                            // Address, position and installed date are written to the removed
                            // side's display boxes.
                            result += objRemovableWaterMeter.Address.AsString(ref repAddr);
                            result += this.SetControlValue(this.GetDecoratedName(m_RemovableAssetAddress), repAddr);
                            result += this.SetControlValue(this.GetDecoratedName(m_RemovableAssetPosition), objRemovableWaterMeter.Position);
                            result += this.SetControlValue(this.GetDecoratedName(m_InstalledDate), objRemovableWaterMeter.InstalledDate);
                            // Restores the status captured before Clear, replacing the stored
                            // value LoadByKey brought in.
                            objRemovableWaterMeter.ServiceStatus.Code = prevServiceStatus;

                            //Determine which checkboxes remain disabled or become enabled depending if the removed meter fields have values
                            //No need for change of views since this was handled by changing configuration
                            if (currConfiguration)
                            {
                                // For each register the meter lacks, its checkbox is disabled and
                                // its installed field is cleared through the matching Deselected
                                // handler.
                                if (objRemovableWaterMeter.LowRegister.AssetKey > 1)
                                {
                                    this.EnableCheckBox("chkInstallLowRegister");
                                }
                                else
                                {
                                    //the view has been shifted to dual view but the low register does not exist, 
                                    //disable checkboxes and set installable view for single register 
                                    this.DisableCheckBox("chkInstallLowRegister");
                                    // The Deselected handler also reconsiders Install Meter, which
                                    // may re-enable it.
                                    result += this.OnLowRegisterDeselected();
                                }
                                if (objRemovableWaterMeter.HighRegister.AssetKey > 1)
                                {
                                    this.EnableCheckBox("chkInstallHighRegister");
                                }
                                else
                                {
                                    this.DisableCheckBox("chkInstallHighRegister");
                                    result += this.OnHighRegisterDeselected();
                                }
                            }
                            else
                            {
                                if (objRemovableWaterMeter.LowRegister.AssetKey > 1)
                                {
                                    this.EnableCheckBox("chkInstallRegister");
                                }
                                else
                                {
                                    this.DisableCheckBox("chkInstallRegister");
                                    result += this.OnSingleRegisterDeselected();
                                }
                            }
                            // Install Component follows the meter component key the same way.
                            if (objRemovableWaterMeter.MeterComponent.AssetKey > 1)
                            {
                                this.EnableCheckBox("chkInstallComponent");
                            }
                            else
                            {
                                this.DisableCheckBox("chkInstallComponent");
                                result += this.OnMeterComponentDeselected();
                            }
                            // Install Meter is enabled once a removed meter is loaded, whatever
                            // else is checked.
                            this.EnableCheckBox("chkInstallMeter");

                            // The child grid and checkbox follow the newly loaded meter.
                            result += this.LoadRemovedMeterChildComponentsGrid();
                            result += this.ToChildApplets();
                        }
                        else
                        {
                            result += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Severe,
                            "No data found against Asset Key" + objRemovableWaterMeter.AssetKey + " in SetRemovableAssetInformation().");
                        }
                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Severe,
                        "Failed while loading Water Meter object in SetRemovableAssetInformation()");
                    }
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Severe,
                    "Failed to get Water Meter object's reference from Complist in SetRemovableAssetInformation().");
            }

            return result;
        }
        /// <summary>
        /// Checks that the exchange date is after the removed meter's installed date.
        /// </summary>
        /// <param name="p_bValidExchangeDate"></param>
        /// <returns></returns>
        private Result ValidateExchangeDate(out bool p_bValidExchangeDate)
        {
            // Requires the installable meter's InstalledDate, bound to the exchange date box, to
            // be strictly later than the removed meter's installed date shown on the page.
            // CompareTo returns 1 only for a later value, so an equal instant is rejected with
            // InvalidExchangedate on the exchange date box.
            Result result = Result.Success;

            bool bValidExchangeDate = false;

            IWaterMeter installableAssetWaterMeter = this.CompList.GetByID(m_BIND_INSTALLABLEMETER) as IWaterMeter;           

            if (installableAssetWaterMeter != null)
            {
                System.DateTime exchangeDate = installableAssetWaterMeter.InstalledDate;
                System.DateTime readingDate = NullDefault.DateTimeDefault;

                // The removed meter's installed date is read from its display box rather than from
                // the meter object.
                result += this.GetFormControlValue(m_InstalledDate, ref readingDate);

                if (result.IsSuccess)
                {
                    int compareValue = exchangeDate.CompareTo(readingDate);

                    if (compareValue == 1)
                    {
                        bValidExchangeDate = true;
                    }
                    else
                    {
                        result += this.DisplayMessage("InvalidExchangedate", m_ExchangeDate);
                    }
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Failed to get Water Meter object's reference from Complist in ValidateExchangeDate().");
            }

            p_bValidExchangeDate = bValidExchangeDate;

            return result;
        }
        /// <summary>
        /// Validates the installable asset id.
        /// </summary>
        /// <param name="p_bValidInstallableAssetUnitId"></param>
        /// <returns></returns>
        private Result ValidateInstallableAssetUnitId(out bool p_bValidInstallableAssetUnitId)
        {
            // Loads the installable asset by its current ID and m_AssetType. The asset is accepted
            // only if it is not installed (address key 1 or below) and has no expiry or expires
            // after the exchange date. Each failure shows its own message on the installable ID
            // box.
            Result result = Result.Success;

            bool validInstallableAssetUnitId = false;

            Welririx.AssetManagement.IAsset installAsset = this.CompList.GetByID(m_INSTALLABLEASSET) as Welririx.AssetManagement.IAsset;

            if (installAsset != null)
            {
                string assetId = installAsset.ID;
                installAsset.AssetType.AssetType = m_AssetType;
                // This load also sets the asset's AssetKey, which LoadInstallableAssetByAssetKey
                // uses later during the exchange.
                result += installAsset.LoadAssetByIDandType();

                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {
                        // Validation 9:
                        //     Check if the asset id (of an Installable Asset) has not been installed (i.e. if the address key of the asset is not defined). 
                        //     Cancel the current transaction and display Invalid asset id message if the check fails.
                        if (result.IsSuccess && installAsset.Address.AddressKey <= 1)
                        {
                            System.DateTime exchangeDate = NullDefault.DateTimeDefault;
                            result += this.GetFormControlValue(m_ExchangeDate, ref exchangeDate);

                            // Validation 10: 
                            //     Check if the asset Id (of an Installable Asset) has been expired (Expired By & Expired Date are Defined). 
                            //     Cancel the current transaction and display Invalid asset id message if the check fails.
                            if (installAsset.ExpireDate > exchangeDate || installAsset.ExpireDate == NullDefault.DateTimeDefault)
                            {
                                // For example, an asset with no expire date passes, while one
                                // expiring before or on the exchange date gets the ExpiredAsset
                                // message.
                                validInstallableAssetUnitId = true;
                            }
                            else
                            {
                                result += this.DisplayMessage("ExpiredAsset", m_InstallableAssetId);
                            }
                        }
                        else
                        {
                            // An address key above 1 means the asset is already installed
                            // somewhere.
                            result += this.DisplayMessage("InstalledAsset", m_InstallableAssetId);
                        }
                    }
                    else
                    {
                        // No asset of this type has that ID.
                        result += this.DisplayMessage("InvalidAssetId", m_InstallableAssetId);
                    }
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "Failed while loading from Complist in ValidateInstallableAssetUnitId().");
            }

            p_bValidInstallableAssetUnitId = validInstallableAssetUnitId;

            return result;
        }
        /// <summary>
        /// Validates the removable asset id.
        /// </summary>
        /// <param name="p_bValidRemovableAssetUnitId"></param>
        /// <returns></returns>
        private Result ValidateRemovableAssetUnitId(out bool p_bValidRemovableAssetUnitId)
        {
            // Loads the removable asset by ID and type. It requires the asset to be installed and
            // its meter not out for activity, then loads the meter's details into the removed
            // side. Only a fully valid asset reaches SetRemovableAssetInformation.
            Result result = Result.Success;

            bool validRemovableAssetUnitId = false;

            Welririx.AssetManagement.IAsset removableAsset = this.CompList.GetByID(m_REMOVABLEASSET) as Welririx.AssetManagement.IAsset;
            IWaterMeter tmpRemovableMeter = this.CompList.GetByID(m_BIND_REMOVABLEMETER) as IWaterMeter;

            if (removableAsset != null && tmpRemovableMeter != null)
            {
                string assetId = removableAsset.ID;
                removableAsset.AssetType.AssetType = m_AssetType;
                result += removableAsset.LoadAssetByIDandType();

                if (result.IsSuccess)
                {
                    if (!result.IsNoDataFound)
                    {
                        // Validation 5:
                        //     Check if the Asset is an Uninstalled Asset (i.e. if the Address Key is not defined) 
                        //     Cancel the current transaction and display Removable Assetid is not installed.
                        if (removableAsset.Address.AddressKey > 1)
                        {
                            // An address key above 1 means the asset is installed and can be
                            // removed.
                            validRemovableAssetUnitId = true;
                        }
                        else
                        {
                            result += this.DisplayMessage("NotInstalled", m_RemovableAssetId);
                        }

                        // Validation 6:
                        //     Check if the removable water meter is not out for activity. 
                        //     Cancel the current transaction and cancel the operation if the check fails.
                        if (result.IsSuccess)
                        {
                            if (validRemovableAssetUnitId)
                            {
                                // A separate meter instance checks IsOutForActivity, so the bound
                                // removed meter is not loaded until the asset has passed.
                                IWaterMeter activityMeter = this.NewComponent<IWaterMeter>();
                                activityMeter.AssetKey = removableAsset.AssetKey;
                                result += activityMeter.LoadByKey();

                                if (result.IsSuccess && activityMeter.IsOutForActivity == true)
                                {
                                    result += this.DisplayMessage("OutForActivity", m_RemovableAssetId);
                                    validRemovableAssetUnitId = false;
                                }
                            }
                        }

                        if (result.IsSuccess)
                        {
                            if (validRemovableAssetUnitId)
                            {
                                // SetRemovableAssetInformation reloads the bound meter and adjusts
                                // views and checkboxes for it.
                                result += this.SetRemovableAssetInformation(removableAsset.AssetKey);
                            }
                        }
                    }
                    else
                    {
                        result += this.DisplayMessage("InvalidAssetId", m_RemovableAssetId);
                    }
                }
            }
            else
            {
                // Reached when the removable asset or meter is missing from CompList.
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "Failed while loading from Complist in ValidatesRemovableAssetUnitId().");
            }

            p_bValidRemovableAssetUnitId = validRemovableAssetUnitId;

            return result;
        }

        /// <summary>
        /// Validate user input on save/exchange (if required)
        /// </summary>
        /// <param name="exchangingRegister">True when only registers/components are exchanged</param>
        /// <param name="p_bValid">True if all fields are valid, false if the exchange input fails to validate</param>
        /// <returns>A result object indicating success or failure</returns>
        private Result ValidateUserInput(bool exchangingRegister, out bool p_bValid)
        {
            // Combines the individual checks with &=, so one invalid check makes the whole input
            // invalid. Each check still runs while the Result is successful, so every problem
            // shows its message in the same pass. For example, a valid date with a zero removed
            // reading and no zero checkbox gives false with one message.
            Result result = Result.Success;
            bool bValid = true;
            bool bControlValid = false;

            // Validation 1: 
            //     Check if the Exchange Date field is blank or (Exchange Date is Valid and Exchange Date is less than or equal to Current Date Time). 
            result += this.ValidateExchangeDate(out bControlValid);
            // The exchange date check comes first and always runs.
            bValid &= bControlValid;

            // High register readings are checked only for a side in the dual layout.
            if (result.IsSuccess && (bool)(this.GetStateValue(m_SVInstalledMeterDualConfiguration)))
            {
                result += this.ValidateZeroReading(m_InstallableAssetHighReading, out bControlValid);
                bValid &= bControlValid;
            }

            // Validation 3: 
            //     Check if the installable reading is greater than zero (current reading value of an installable meter must be greater than zero).
            if (result.IsSuccess)
            {
                result += this.ValidateZeroReading(m_InstallableAssetReading, out bControlValid);
                bValid &= bControlValid;
            }

            if (result.IsSuccess && (bool)(this.GetStateValue(m_SVRemovedMeterDualConfiguration)))
            {
                result += this.ValidateZeroReading(m_RemovableAssetHighReading, out bControlValid);
                bValid &= bControlValid;
            }

            if (result.IsSuccess)
            {
                result += this.ValidateZeroReading(m_RemovableAssetReading, out bControlValid);
                bValid &= bControlValid;
            }

            // The installable asset ID and expiry checks apply only to a whole-meter exchange.
            if (!exchangingRegister)
            {
                // Validation 9:
                //     Check if the asset id (of an Installable Asset) has not been installed (i.e. if the address key of the asset is not defined). 
                //     Cancel the current transaction and display Invalid asset id message if the check fails.
                // Validation 10: 
                //     Check if the asset Id (of an Installable Asset) has been expired (Expired By & Expired Date are Defined). 
                //     Cancel the current transaction and display Invalid asset id message if the check fails.
                if (result.IsSuccess)
                {
                    result += this.ValidateInstallableAssetUnitId(out bControlValid);
                    bValid &= bControlValid;
                }

                if (result.IsSuccess)
                {
                    bool expireAsset = false;
                    // The expiry date check runs only when Expire Asset is ticked.
                    result += this.GetFormControlValue(m_EXPIREASSETCheckBox, ref expireAsset);

                    if (result.IsSuccess)
                    {
                        if (expireAsset)
                        {
                            result += ValidateExpireDate(out bControlValid);
                            bValid &= bControlValid;
                        }
                    }
                }
            }

            p_bValid = bValid;

            return result;
        }

        /// <summary>
        /// Checks that the expire date is not before the exchange date.
        /// </summary>
        /// <returns></returns>
        private Result ValidateExpireDate(out bool bValid)
        {
            // Compares only the date parts, so an expire date equal to the exchange date is
            // accepted. An earlier date gets InvalidExpireDate on the Expired Date box.
            Result result = Result.Success;

            bValid = false;

            System.DateTime expireDate = NullDefault.DateTimeDefault;
            System.DateTime exchangeDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_ExchangeDate, ref exchangeDate);
            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref expireDate);

            if (result.IsSuccess)
            {
                //dates must be greater or equal to exchange date
                if (expireDate.Date.CompareTo(exchangeDate.Date) < 0)
                {
                    bValid = false;
                    result += DisplayMessage("InvalidExpireDate", m_EXPIREDDATEEditBox);
                }
                else
                {
                    bValid = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks that a reading is not zero unless the zero reading checkbox is set.
        /// </summary>
        /// <param name="p_strControlId"></param>
        /// <param name="p_bValidZeroReading"></param>
        /// <returns></returns>
        private Result ValidateZeroReading(string p_strControlId, out bool p_bValidZeroReading)
        {
            // Accepts a reading when it is non-zero or when the matching zero checkbox is ticked.
            // The message names the low or the high register in a dual layout. For example, a
            // reading of 0 with the box unticked fails, while 0 with it ticked passes.
            Result result = Result.Success;

            string sMessage = "InvalidZeroReading";

            double dReading = NullDefault.DoubleDefault;
            bool bValidZeroReading = false;
            bool bZeroCheckBoxValue = false;

            // The control ID picks which checkbox and reading are read. An ID matching none of the
            // four leaves both at their defaults, which fails the check.
            if (p_strControlId.Equals(m_InstallableAssetReading))
            {
                result += GetFormControlValue(m_InstallableAssetZeroReading, ref bZeroCheckBoxValue);
                result += GetFormControlValue(m_InstallableAssetReading, ref dReading);

                if ((bool)(this.GetStateValue(m_SVInstalledMeterDualConfiguration)))
                {
                    sMessage = "InvalidZeroLowRegisterReading";
                }
            }
            else if (p_strControlId.Equals(m_RemovableAssetReading))
            {
                result += GetFormControlValue(m_RemovableAssetZeroReading, ref bZeroCheckBoxValue);
                result += GetFormControlValue(m_RemovableAssetReading, ref dReading);

                if ((bool)(this.GetStateValue(m_SVRemovedMeterDualConfiguration)))
                {
                    sMessage = "InvalidZeroLowRegisterReading";
                }
            }
            else if (p_strControlId.Equals(m_InstallableAssetHighReading))
            {
                result += GetFormControlValue(m_InstallableAssetZeroHighReading, ref bZeroCheckBoxValue);
                result += GetFormControlValue(m_InstallableAssetHighReading, ref dReading);
                sMessage = "InvalidZeroHighRegisterReading";
            }
            else if (p_strControlId.Equals(m_RemovableAssetHighReading))
            {
                result += GetFormControlValue(m_RemovableAssetZeroHighReading, ref bZeroCheckBoxValue);
                result += GetFormControlValue(m_RemovableAssetHighReading, ref dReading);
                sMessage = "InvalidZeroHighRegisterReading";
            }

            if (result.IsSuccess)
            {
                // An empty box leaves dReading at its default value, which is then compared with
                // 0.
                if ((bZeroCheckBoxValue || (dReading != 0)))
                {
                    bValidZeroReading = true;
                }
                else
                {
                    result += DisplayMessage(sMessage, p_strControlId);
                }
            }

            p_bValidZeroReading = bValidZeroReading;

            return result;
        }

        /// <summary>
        /// When Expire Asset is ticked and the removable asset has no expiry yet, it fills the
        /// current employee and the exchange date. If the asset already has an expiry, that is
        /// shown instead. When unticked, the fields are cleared and disabled.
        /// </summary>
        public Result OnCheckChangeExpireAsset()
        {
            Result result = Result.Success;
            bool bExpireAsset = NullDefault.BoolDefault;
            string sExpireBy = NullDefault.StringDefault;
            System.DateTime dtExpireDate = NullDefault.DateTimeDefault;

            result += this.GetFormControlValue(m_EXPIREASSETCheckBox, ref bExpireAsset);
            
            if (result.IsSuccess)
            {
                if (bExpireAsset)
                {
                    IAsset objRemovableAsset = this.CompList.GetByID(m_REMOVABLEASSET) as IAsset;

                    if (objRemovableAsset != null)
                    {
                        // An asset counts as not expired only when both the expired-by employee
                        // and the expire date are empty.
                        if (objRemovableAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault) &&
                            objRemovableAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) == 0)
                        {
                            sExpireBy = this.CurrentUser.Employee.EmployeeID;
                            result += this.GetFormControlValue(m_ExchangeDate, ref dtExpireDate);
                        }
                        else
                        {
                            sExpireBy = objRemovableAsset.ExpiredBy.EmployeeID;
                            dtExpireDate = objRemovableAsset.ExpireDate;
                        }
                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                            "Unable to load Asset object from Complist in OnCheckChangeExpireAsset(). ");
                    }
                }
            }

            if (result.IsSuccess)
            {
                // Runs for both ticked and unticked, enabling the fields and making them required
                // only when ticked.
                result += this.SetExpireAssetControlValues(bExpireAsset, sExpireBy, dtExpireDate);
            }

            return result;
        }

        /// <summary>
        /// Opens the employee search for the expired by field.
        /// </summary>
        /// <returns></returns>
        public Result OnClickExpiredBy()
        {
            // Opens the employee search; the selected employee ID comes back through
            // OnCloseExpiredBy.
            Result result = Result.Success;

            string expiredByStr = NullDefault.StringDefault;
            result += GetFormControlValue(this.GetDecoratedName(m_EXPIREDBYEditBox), ref expiredByStr);

            if (result.IsSuccess)
            {
                result += OpenGenericSearchWindow(new EventDelegate(OnCloseExpiredBy), true, true, "Welririx.Resources.Employee", "Employee.EmployeeID");
            }

            return result;
        }

        /// <summary>
        /// Sets the selected employee in the expired by field.
        /// </summary>
        /// <param name="p_objEmployee"></param>
        /// <returns></returns>
        public Result OnCloseExpiredBy(params object[] p_objEmployee)
        {
            // Writes the first selected employee's ID into the Expired By box, or an empty value
            // if that cell is null.
            Result result = Result.Success;

            string expiredBythStr = NullDefault.StringDefault;

            if (p_objEmployee != null && p_objEmployee.Length > 0 && p_objEmployee[0] is GridState)
            {
                GridState gridState = (GridState)p_objEmployee[0];
                GridState.GridRow gridRow = gridState.SelectedRows[0];

                object expiredByObj = gridRow.Cells["Employee.EmployeeID"].Value;

                if (expiredByObj != null)
                {
                    expiredBythStr = Converter.CastToString(expiredByObj);
                }

                result += base.SetControlValue(this.GetDecoratedName(m_EXPIREDBYEditBox), expiredBythStr);
            }

            return result;
        }

        /// <summary>
        /// Copies the Expired By and Expired Date entries onto the meter's asset, then from the
        /// asset onto the meter itself, so ExchangeAsset sees the same values on both.
        /// </summary>
        private Result GetExpireValuesFromControls(IWaterMeter p_objWaterMeter)
        {
            Result result = Result.Success;

            string expiredBy = NullDefault.StringDefault;
            System.DateTime expireDate = NullDefault.DateTimeDefault;

            result += GetFormControlValue(m_EXPIREDBYEditBox, ref expiredBy);
            result += GetFormControlValue(m_EXPIREDDATEEditBox, ref expireDate);

            if (result.IsSuccess)
            {
                p_objWaterMeter.Asset.ExpiredBy.EmployeeID = expiredBy;
                p_objWaterMeter.Asset.ExpireDate = expireDate;
            }

            if (result.IsSuccess)
            {
                // The meter's own expiry fields copy the asset's values, so the two cannot differ.
                p_objWaterMeter.ExpireDate = p_objWaterMeter.Asset.ExpireDate;

                result += p_objWaterMeter.ExpiredBy.CopyFrom(p_objWaterMeter.Asset.ExpiredBy);
            }
            return result;
        }

        /// <summary>
        /// Reloads the removable asset by key and sets the expire controls from it. A failed load
        /// skips the control update.
        /// </summary>
        private Result LoadAsset(int p_iAssetKey)
        {
            Result result = Result.Success;

            Welririx.AssetManagement.IAsset objAsset = this.CompList.GetByID(m_REMOVABLEASSET) as Welririx.AssetManagement.IAsset;

            if (objAsset != null)
            {
                // The asset is loaded through PrimaryKey here, not AssetKey.
                objAsset.PrimaryKey = p_iAssetKey;

                result += objAsset.LoadByKey();

                if (result.IsSuccess)
                {
                    result += SetAssetInformation(objAsset);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Severe,
                    "Unable to load Asset object from Complist in LoadAsset().");
            }

            return result;
        }

        /// <summary>
        /// Enables or disables the expire asset controls and sets their values.
        /// </summary>
        /// <param name="p_bEnable"></param>
        /// <param name="p_sExpiredBy"></param>
        /// <param name="p_dExpiredDate"></param>
        /// <returns></returns>
        private Result SetExpireAssetControlValues(bool p_bEnable, string p_sExpiredBy, System.DateTime p_dExpiredDate)
        {
            // Enables or disables the Expired By and Expired Date boxes, makes them required only
            // when enabled, and writes their values. A default date is shown as empty; any other
            // date is written through ToShortDateString, which uses the current culture.
            Result result = Result.Success;

            result += Page.AddCommand(new CmdSetControlAttribute(this.GetDecoratedName(m_EXPIREDBYEditBox), "enabled", p_bEnable));
            result += Page.AddCommand(new CmdSetControlAttribute(this.GetDecoratedName(m_EXPIREDBYEditBox), "Required", p_bEnable));
            result += this.SetControlValue(this.GetDecoratedName(m_EXPIREDBYEditBox), p_sExpiredBy);

            result += Page.AddCommand(new CmdSetControlAttribute(this.GetDecoratedName(m_EXPIREDDATEEditBox), "enabled", p_bEnable));
            result += Page.AddCommand(new CmdSetControlAttribute(this.GetDecoratedName(m_EXPIREDDATEEditBox), "Required", p_bEnable));
            result += this.SetControlValue(this.GetDecoratedName(m_EXPIREDDATEEditBox), p_dExpiredDate == NullDefault.DateTimeDefault ? NullDefault.StringDefault : p_dExpiredDate.ToShortDateString());

            return result;
        }

        /// <summary>
        /// Sets the expire asset controls from the asset.
        /// </summary>
        /// <param name="p_objAsset"></param>
        /// <returns></returns>
        private Result SetAssetInformation(Welririx.AssetManagement.IAsset p_objAsset)
        {
            // Ticks Expire Asset only when the asset has both an expired-by employee and an expire
            // date. Otherwise the box is unticked and the fields are cleared and disabled.
            Result result = Result.Success;

            bool bExpireAsset = NullDefault.BoolDefault;
            string sAssetExpireBy = NullDefault.StringDefault;
            System.DateTime dtAssetExpireDate = NullDefault.DateTimeDefault;

            if (!p_objAsset.ExpiredBy.EmployeeID.Trim().Equals(NullDefault.StringDefault))
            {
                if (p_objAsset.ExpireDate.CompareTo(NullDefault.DateTimeDefault) != 0)
                {
                    bExpireAsset = true;
                    sAssetExpireBy = p_objAsset.ExpiredBy.EmployeeID;
                    dtAssetExpireDate = p_objAsset.ExpireDate;
                }
            }

            result += this.SetControlValue(m_EXPIREASSETCheckBox, bExpireAsset);

            if (result.IsSuccess)
            {
                result += SetExpireAssetControlValues(bExpireAsset, sAssetExpireBy, dtAssetExpireDate);
            }

            return result;
        }

        /// <summary>
        /// Sets the attribute under both spellings used in this class, "enabled" and "Enabled", on
        /// the decorated control. An empty decorated name is skipped.
        /// </summary>
        private void EnableCheckBox(string controlID)
        {
            string genericControlID = this.GetDecoratedName(controlID);

            if (!string.IsNullOrEmpty(genericControlID))
            {
                this.SetControlAttributeContaining(genericControlID, "enabled", "True");
                this.SetControlAttributeContaining(genericControlID, "Enabled", "True");
            }
        }

        /// <summary>
        /// Disabling counterpart of EnableCheckBox, also setting both attribute spellings.
        /// </summary>
        private void DisableCheckBox(string controlID)
        {
            string genericControlID = this.GetDecoratedName(controlID);

            if (!string.IsNullOrEmpty(genericControlID))
            {
                this.SetControlAttributeContaining(genericControlID, "enabled", "False");
                this.SetControlAttributeContaining(genericControlID, "Enabled", "False");
            }
        }

        /// <summary>
        /// Builds a table of the removed meter's child components (key, ID and description). It
        /// enables Install Child Components only when there is at least one. It fills the grid
        /// control if it is found, otherwise replaces the grid state's data. Nothing happens while
        /// no removed meter is loaded.
        /// </summary>
        protected Result LoadRemovedMeterChildComponentsGrid()
        {
            Result result = Result.Success;

            System.Data.DataTable computedSourceData = new System.Data.DataTable();
            computedSourceData.Columns.Add("gcAssetKey", typeof(System.Int32));
            computedSourceData.Columns.Add("gcID", typeof(System.String));
            computedSourceData.Columns.Add("gcDesc", typeof(System.String));

            IWaterMeter removeMeter = this.CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

            if (removeMeter != null && removeMeter.AssetKey > 1)
            {
                IWaterMeterComponentCollection childComps = this.NewComponent<IWaterMeterComponentCollection>();
                childComps.MasterComponent = removeMeter.AssetKey;

                result += childComps.Load();

                // No child components disables the checkbox, and an empty table is still loaded
                // into the grid.
                if (childComps.Count > 0)
                {
                    this.SetControlAttribute("chkInstallChildComp", "enabled", "True");

                    foreach (IWaterMeterComponent myComp in childComps)
                    {
                        computedSourceData.Rows.Add(myComp.AssetKey, myComp.ID.ToString(), myComp.UnitDesc.ToString());
                    }
                }
                else
                {
                    this.SetControlAttribute("chkInstallChildComp", "enabled", "False");
                }

                // When the grid control is on the page it receives the data; otherwise the posted
                // grid state is cleared and refilled.
                Grid removedComponentsGrid = (Grid)this.FindControl("gRemovedComponents");

                if (removedComponentsGrid != null)
                {
                    removedComponentsGrid.AddData(computedSourceData, false);
                }
                else
                {
                    string controlID = this.GetDecoratedName("gRemovedComponents");

                    if (controlID != null)
                    {
                        GridState gsComponents = (GridState)this.GetControlValue(controlID);

                        if (gsComponents != null)
                        {
                            gsComponents.ClearData();
                            gsComponents.AddData(computedSourceData, false);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same as the removed version, for the installed meter and the gInstalledComponents grid;
        /// it leaves the child component checkbox alone.
        /// </summary>
        protected Result LoadInstalledMeterChildComponentsGrid()
        {
            Result result = Result.Success;

            System.Data.DataTable computedSourceData = new System.Data.DataTable();
            computedSourceData.Columns.Add("gcAssetKey", typeof(System.Int32));
            computedSourceData.Columns.Add("gcID", typeof(System.String));
            computedSourceData.Columns.Add("gcDesc", typeof(System.String));

            IWaterMeter installedMeter = this.CompList.GetById<IWaterMeter>(m_BIND_INSTALLABLEMETER);

            if (installedMeter != null && installedMeter.AssetKey > 1)
            {
                IWaterMeterComponentCollection childComps = this.NewComponent<IWaterMeterComponentCollection>();
                childComps.MasterComponent = installedMeter.AssetKey;

                result += childComps.Load();

                if (childComps.Count > 0)
                {

                    foreach (IWaterMeterComponent myComp in childComps)
                    {
                        computedSourceData.Rows.Add(myComp.AssetKey, myComp.ID.ToString(), myComp.UnitDesc.ToString());
                    }
                }

                Grid installedComponentsGrid = (Grid)this.FindControl("gInstalledComponents");

                if (installedComponentsGrid != null)
                {
                    installedComponentsGrid.AddData(computedSourceData, false);
                }
                else
                {
                    string controlID = this.GetDecoratedName("gInstalledComponents");

                    if (controlID != null)
                    {
                        GridState gsComponents = (GridState)this.GetControlValue(controlID);

                        if (gsComponents != null)
                        {
                            gsComponents.ClearData();
                            gsComponents.AddData(computedSourceData, false);
                        }
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Builds the exchange grid, with one row per child component of the removed meter and an
        /// empty installed ID for the user to fill. OnExchangeChildComponentUpdate checks those
        /// IDs, and ExchangeChildComponents receives the finished table.
        /// </summary>
        protected Result LoadExchangeMeterChildComponentsGrid()
        {
            Result result = Result.Success;

            System.Data.DataTable computedSourceData = new System.Data.DataTable();
            computedSourceData.Columns.Add("gcAssetKey", typeof(System.Int32));
            computedSourceData.Columns.Add("gcREMOVEDID", typeof(System.String));
            computedSourceData.Columns.Add("gcINSTALLEDID", typeof(System.String));

            IWaterMeter removeMeter = this.CompList.GetById<IWaterMeter>(m_BIND_REMOVABLEMETER);

            if (removeMeter != null && removeMeter.AssetKey > 1)
            {
                IWaterMeterComponentCollection childComps = this.NewComponent<IWaterMeterComponentCollection>();
                childComps.MasterComponent = removeMeter.AssetKey;

                result += childComps.Load();

                if (childComps.Count > 0)
                {
                    foreach (IWaterMeterComponent myComp in childComps)
                    {
                        // The installed ID column starts empty for every row.
                        computedSourceData.Rows.Add(myComp.AssetKey, myComp.ID.ToString(), "");
                    }
                }

                Grid exchangeComponentsGrid = (Grid)this.FindControl("gExchangeComponents");

                if (exchangeComponentsGrid != null)
                {
                    exchangeComponentsGrid.AddData(computedSourceData, false);
                }
                else
                {
                    string controlID = this.GetDecoratedName("gExchangeComponents");

                    if (controlID != null)
                    {
                        GridState gsComponents = (GridState)this.GetControlValue(controlID);

                        if (gsComponents != null)
                        {
                            gsComponents.ClearData();
                            gsComponents.AddData(computedSourceData, false);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reports whether the removed component grid's state holds at least one record. It reads
        /// the grid as posted rather than reloading components.
        /// </summary>
        protected bool ChildComponentsExistforRemovedMeter()
        {
            bool childCompExists = false;
            string controlID = this.GetDecoratedName("gRemovedComponents");

            if (controlID != null)
            {
                GridState gsComponents = (GridState)this.GetControlValue(controlID);

                if (gsComponents != null)
                {
                    if (gsComponents.TotalRecordCount > 0)
                    {
                        childCompExists = true;
                    }
                }
            }
            return childCompExists;
        }

        #endregion

        /// <summary>
        /// Result Codes - Start of result codes
        /// </summary>
        public struct ResultCodesApplet
        {
            /// <summary>
            /// Result codes used by the Results this class creates, from 0 for a missing CompList
            /// entry up to 7 for a null component.
            /// </summary>
            public const long NULLCompList = 0L;
            public const long NOMEMORYAllocation = 1L;
            public const long FAILEDOperation = 2L;
            public const long NOCONTROLFound = 3L;
            public const long UNABLEToReadResource = 4L;
            public const long NODATAFound = 5L;
            public const long FAILEDLoad = 6L;
            public const long ComponentIsNull = 7L;
        }
    }
}
