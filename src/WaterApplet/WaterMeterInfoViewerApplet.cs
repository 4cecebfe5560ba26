/*
 * Drives a web viewer for one water meter asset. It registers the meter, its default-location
 * record and a reading collection as components, loads them by asset key and opens the viewer
 * page. Each tab is filled on demand by a rule method named after that tab. Saving starts in
 * PreUpdateRule, which may stop to show one of two location popups when the meter's address has
 * changed. The popup buttons then lead back into DefaultUpdateRule through
 * UseDefaultLocationInformation or UseEnteredLocationInformation. Shared view state carries the
 * register container's client id for OnChangeMeterType and the billing route key for
 * OnClickRouteId, and each grid loader writes to a live Grid control or, when that control isn't
 * on the current page, to its stored GridState.
 */
using System;
using System.Data;
using System.Linq;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Converter = Welririx.Core.Converter;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

using Welririx.Property;
using Welririx.AssetManagement;


namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Extends the asset viewer with water meter creation targets, page paths, state cleanup,
    /// startup, save and tab handling; almost every method looks up the "WaterMeter" and
    /// "AssetLocation" components that SetDefaultValues registers, and does little or nothing when
    /// they are absent.
    /// </summary>
    public class WaterMeterInfoViewerApplet : AssetInfoViewerApplet
    {
        /// <summary>
        /// Codes this applet puts on the results it builds itself; NULLComponent is raised by the
        /// meter type popup handlers when the meter component can't be found.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NOWaterMeter = 0;
            public const long FAILOperation = 1;
            public const long NULLComponent = 3;
        }

        #region > variables < 

        #region > constants <

        /// <summary>
        /// Component id under which the meter is kept in CompList; m_ASSET reuses the same text.
        /// </summary>
        private const string m_WATERMETER = "WaterMeter";
        private const string m_METERREADING = "MeterReading";
        /// <summary>
        /// Monikers passed to NewComponent so the platform creates each business component from its
        /// type name.
        /// </summary>
        private const string m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ADDRESSMoniker = "Welririx.Property.Address";

        /// <summary>
        /// Asset type code stamped on the meter when an address is chosen, and passed with the
        /// asset key to the base InitialLoad overload.
        /// </summary>
        private const int m_AssetType = 42;
        private const string m_ASSET = m_WATERMETER;

        /// <summary>
        /// XPath that selects ENUM elements under ENUMS whose type attribute names the meter
        /// register configuration enumeration.
        /// </summary>
        private const string m_NODE_EXP = "/ENUMS/ENUM[@type and @type=\"" + "Welririx.AssetManagement.Water.MeterRegisterConfig" + "\"]";

        /// <summary>
        /// Child applet opened for both new and existing readings; a reading key of 0 asks for a
        /// new reading, any other key edits that reading.
        /// </summary>
        private const string m_MeterReading_PopupMoniker = "Welririx.AssetManagement.ManageWMTRReadingApplet";

        /// <summary>
        /// State key for the billing route key found by LoadRouteInfo; it starts at 1, which
        /// OnClickRouteId treats as having no route.
        /// </summary>
        private const string m_SVRouteID = "SVRouteID";

        #endregion

        protected short m_blankYear = 1;

        #endregion

        #region > methods <

        #region > constructor <

        public WaterMeterInfoViewerApplet()
        {
        }
        #endregion

        #region > virtual methods <

        /// <summary>
        /// Type name of the applet that creates a service inspection for this kind of asset.
        /// </summary>
        protected override string m_APP_CREATESERVINSP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMTRCreateServiceInspApplet";
            }
        }

        /// <summary>
        /// Type name of the applet that creates or edits a water meter asset.
        /// </summary>
        protected override string m_APP_CREATEASSET
        {
            get
            {
                return "Welririx.AssetManagement.Water.WaterMeterApplet";
            }
        }

        /// <summary>
        ///     Maps the page variable to the viewer's path
        /// </summary>
        protected override string m_PAGE_INFOVIEWER
        {
            // Same viewer page that InitView opens, built relative to PagePath.
            get
            {
                return PagePath + "/WaterMeter/WaterMeterInfoViewer.aspx";
            }
        }

        /// <summary>
        /// Clears the two state values this applet adds, after the base class has cleared its own,
        /// so a new session starts again from the values set in SetDefaultValues.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            ClearStateValue("UccRegID");
            ClearStateValue(m_SVRouteID);
        }

        #endregion

        #region > StartUp Methods <

        /// <summary>
        /// Seeds this applet's state and registers its components; the ids given here are the ones
        /// that every later CompList.GetByID call uses.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = Result.Success;
            try
            {
                // The base result is what gets returned; an exception in the steps below only
                // opens the error box and doesn't change it.
                res = base.SetDefaultValues();
                // Left empty until InitialLoad(string) finds the register container, so
                // OnChangeMeterType does nothing before then.
                SaveStateValue("UccRegID", "");
                // 1 means no route has been found yet; real route keys are above 1.
                SaveStateValue(m_SVRouteID, 1);

                // The meter component is the only one created with the current user.
                CompList.Add(NewComponent(m_WATERMETERMoniker, Context.CurrentUser), m_WATERMETER);
                CompList.Add(NewComponent(m_ASSETLOCATIONMoniker), "AssetLocation");

                // The reading collection is registered only when the created object implements
                // IMeterReadingCollection; LoadMeterReadingGrid creates its own collection each
                // time and doesn't use this one.
                IMeterReadingCollection meterReader = NewComponent("Welririx.AssetManagement.Water.MeterReadingCollection") as IMeterReadingCollection;
                if (meterReader != null)
                {
                    CompList.Add(meterReader, "WaterMeterReadingCollection");
                }
            }
            catch (Exception ex)
            {
                OpenErrorBox(ex);
            }
            return res;
        }
        /// <summary>
        /// InfoViewer setup for Asset Applet 
        /// </summary>
        public override Result InitView(object objKey)
        {
            // Without permission 8413 the method returns success without loading anything or
            // opening a window.
            Result res = Result.Success;
            if (CurrentUser.HasAccess(8413))
            {
                try
                {
                    // Prepares the base viewer for this key before the meter itself is loaded.
                    InitInfoViewer(objKey, m_WATERMETER);
                    int assetKey = Converter.CastToInt(objKey);

                    IWaterMeter tAsset = (IWaterMeter)CompList.GetByID("WaterMeter");
                    if (tAsset != null)
                    {
                        // The meter is loaded by key first, because its address and asset type are
                        // the lookup key for the default-location record.
                        tAsset.AssetKey = assetKey;
                        res = tAsset.LoadByKey();

                        IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                        // The location is loaded only after the meter loads successfully; its
                        // result then decides whether the window opens.
                        if (assetLocation != null && res.IsSuccess)
                        {
                            assetLocation.Address.AddressKey = tAsset.Address.AddressKey;
                            assetLocation.AssetType.AssetType = tAsset.AssetType.AssetType;
                            res = assetLocation.Load();
                        }
                    }

                    // A failed meter or location load shows a message box instead of opening the
                    // viewer window.
                    if (res.IsSuccess)
                    {
                        res = OpenWindow(PagePath + "/WaterMeter/WaterMeterInfoViewer.aspx", Width, Height);
                    }
                    else
                    {
                        OpenMessageBox("Could not open InfoViewer: failed to load Water Meter.");
                    }
                }
                catch (Exception ex)
                {
                    OpenErrorBox(ex);
                }
            }

            return res;

        }

        /// <summary>
        /// Runs when a viewer page loads and prepares the tabs, any location popup, and the base
        /// data; returns success and does nothing when no meter component is registered.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;

            IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
            if (wm != null)
            {
                #region > Location Tab <
                TabPane tabControl = (TabPane)FindControl("TPViewer");
                if (tabControl != null)
                {
                    // Each tab page is tied to this applet instance so its rule method is routed
                    // back here; only the Location tab is filled up front, and the other tabs fill
                    // through their Rule_swp methods when opened.
                    foreach (TabPage page in tabControl.Controls)
                    {
                        page.AppletId = this.VContext.InstanceId;
                        switch (page.Method)
                        {
                            case "Rule_swpLocation":
                                res = page.LoadContent(PagePath + "/WaterMeter/WMTRViewer_Location.ascx");
                                break;
                        }
                    }

                }
                #endregion

                #region > Location History <

                // The first location popup only shows default values, so only the defaults are
                // loaded; when no default record exists the component is cleared so the popup
                // shows blanks rather than old values.
                if (Page.ViewPage == "AssetLocationInfoPopup.aspx")
                {

                    IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    assetLocation.Address.AddressKey = wm.Address.AddressKey;
                    assetLocation.AssetType.AssetType = wm.AssetType.AssetType;
                    res = assetLocation.Load();
                    if (res.IsNoDataFound == true)
                        res = assetLocation.Clear();

                   
                }

                // The second location popup sets the defaults beside the values entered on the
                // meter, so after loading the defaults LoadData also copies the meter's own
                // location fields into the popup's edit boxes.
                if (Page.ViewPage == "AssetLocationInfoPopup2.aspx")
                {
                    IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    assetLocation.Address.AddressKey = wm.Address.AddressKey;
                    assetLocation.AssetType.AssetType = wm.AssetType.AssetType;
                    res = assetLocation.Load();
                    if (res.IsNoDataFound == true)
                        res = assetLocation.Clear();

                    // The LoadData result is added to the location result so that both are
                    // reported.
                    res = res + LoadData();

                }

                #endregion

                #region > InitialLoad Component <

                // Hands the meter's key and the fixed type code to the base overload; its result
                // is added to any result from a popup branch.
                res = res + InitialLoad(wm.AssetKey, m_AssetType);

                #endregion

            }
            return res;
        }

        /// <summary>
        /// Fills the size unit drop-down with LENGTH units, records the register container's client
        /// id, and then runs the base load for this id.
        /// </summary>
        protected override Result InitialLoad(String id)
        {
            Result res = Result.Success;
            res = res + LoadUOMDropDownBox("ddbSizeUOM", "LENGTH");

            //Meter Config
            UserControlContainer ucc = (UserControlContainer)FindControl("uccRegisters");
            if (ucc != null)
            {
                // The client id is saved in state because OnChangeMeterType runs in later requests
                // and needs it to swap the register child applet inside this container.
                string uccRegID = ucc.ClientID;
                SaveStateValue("UccRegID", uccRegID);
            }

            res = res + base.InitialLoad(id);
            return res;
        }

        /// <summary>
        /// Moves to the next record through the base class and then refreshes the grids that belong
        /// to the meter. Only one associated grid is reloaded: backflows if its decorated name
        /// resolves, otherwise meters, otherwise valves; a null name means that tab hasn't been
        /// opened.
        /// </summary>
        public override Result InfoNextButtonClicked(object val, bool windowClosed)
        {
            Result res = Result.Success;
            res = base.InfoNextButtonClicked(val, windowClosed);

            // The components grid is always rebuilt for the record just shown.
            res = OnLoadComponentsGrid();

            string id = GetDecoratedName("gdAssociatedBackflows");
            //If tab has been accessed
            if (id != null)
            {
                GridState gs = (GridState)GetControlValue(id);
                //this GridState can return null if modalview is open.
                if (gs != null && res.IsSuccess)
                {
                    res = res + LoadAssociatedBackflowsGrid();
                }
            }
            else
            {
                id = GetDecoratedName("gdAssociatedMeters");
                if (id != null)
                {
                    GridState gs = (GridState)GetControlValue(id);
                    //this GridState can return null if modalview is open.
                    if (gs != null && res.IsSuccess)
                    {
                        res = res + LoadAssociatedMetersGrid();
                    }
                }
                else
                {
                    id = GetDecoratedName("gdAssociatedValves");
                    if (id != null)
                    {
                        GridState gs = (GridState)GetControlValue(id);
                        //this GridState can return null if modalview is open.
                        if (gs != null && res.IsSuccess)
                        {
                            res = res + LoadAssociatedValvesGrid();
                        }
                    }
                }

            }
            // The register child and the readings grid refresh only while the result is still
            // successful, so a failed grid load stops the steps that follow.
            if(res.IsSuccess)
            {
                res = res + OnChangeMeterType();
            }

            if(res.IsSuccess)
            {
                res = res + LoadMeterReadingGrid();
            }

            return res;
        }

        /// <summary>
        /// Does what InfoNextButtonClicked does after moving to the previous record, with the same
        /// grid order and the same success checks.
        /// </summary>
        public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
        {
            Result res = Result.Success;
            res = base.InfoPreviousButtonClicked(val, windowClosed);

            res = OnLoadComponentsGrid();

            string id = GetDecoratedName("gdAssociatedBackflows");
            //If tab has been accessed
            if (id != null)
            {
                GridState gs = (GridState)GetControlValue(id);
                //this GridState can return null if modalview is open.
                if (gs != null && res.IsSuccess)
                {
                    res = res + LoadAssociatedBackflowsGrid();
                }
            }
            else
            {
                id = GetDecoratedName("gdAssociatedMeters");
                if (id != null)
                {
                    GridState gs = (GridState)GetControlValue(id);
                    //this GridState can return null if modalview is open.
                    if (gs != null && res.IsSuccess)
                    {
                        res = res + LoadAssociatedMetersGrid();
                    }
                }
                else
                {
                    id = GetDecoratedName("gdAssociatedValves");
                    if (id != null)
                    {
                        GridState gs = (GridState)GetControlValue(id);
                        //this GridState can return null if modalview is open.
                        if (gs != null && res.IsSuccess)
                        {
                            res = res + LoadAssociatedValvesGrid();
                        }
                    }
                }

            }
            if (res.IsSuccess)
            {
                res = res + OnChangeMeterType();
            }

            if (res.IsSuccess)
            {
                res = res + LoadMeterReadingGrid();
            }

            return res;
        }

        #endregion

        #region > Update Rule Methods <

        /// <summary>
        ///     Overridden update rule to prompt users to insert
        ///     a Position if position can be used.
        /// </summary>
        public Result PreUpdateRule()
        {
            // Runs before a save. The save goes ahead only when the page controls validate and the
            // child applets return a success with Information severity; any other outcome returns
            // that result and nothing is saved.
            Result res = Result.Success;

            // Becomes false when a location popup is opened; the save then waits for the popup's
            // buttons instead of running here.
            bool isUpdate = true;

            if (ValidatePageControls())
            {
                res = ValidateChildApplets();

                if (res.IsSuccess)
                {
                    if (res.Severity == ResultSeverity.Information)
                    {
                        IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
                        // Locations are compared only when the meter has a real address, that is
                        // an address key above 1.
                        if (wm != null && wm.Address.AddressKey > 1)
                        {
                            // A fresh Asset loaded by the same key holds the stored address, so a
                            // difference from the meter's current address key means the user
                            // changed the address during this edit.
                            IAsset asset = (IAsset)NewComponent(m_ASSETMoniker);
                            if (asset != null)
                            {
                                asset.AssetKey = wm.AssetKey;
                                res = asset.LoadByKey();
                                if (res.IsSuccess && !res.IsNoDataFound && asset.Address.AddressKey != wm.Address.AddressKey)
                                {
                                    IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                                    if (assetLocation != null)
                                    {
                                        // Default location values are looked up by the new address
                                        // together with the meter's asset type.
                                        assetLocation.Address.AddressKey = wm.Address.AddressKey;
                                        assetLocation.AssetType.AssetType = wm.AssetType.AssetType;

                                        /*Load the override values.*/
                                        res = assetLocation.Load();
                                        // When no default record exists the component is cleared,
                                        // its key no longer passes the above-1 test, and the save
                                        // goes ahead with no popup.
                                        if (res.IsNoDataFound)
                                        {
                                            assetLocation.Clear();
                                        }
                                        // Three cases follow. If area, subarea, district,
                                        // location, map number and parcel are all blank and X, Y
                                        // and Z are all zero, the first popup offers the defaults.
                                        // If every field already equals the default, the save goes
                                        // ahead. Otherwise the second popup offers three choices;
                                        // for example a meter with only X=100 entered, against
                                        // defaults that give X=250, takes this third path.
                                        if (assetLocation.AssetLocationKey > 1)
                                        {
                                            string strEmpty = "";
                                            if(wm.Area.Code == strEmpty && wm.SubArea.Code == strEmpty && wm.District.Code == strEmpty && wm.Location.Code == strEmpty
                                                && wm.MapNumber == strEmpty && wm.Parcel.ParcelID == strEmpty &&
                                                wm.XCoordinate == 0.0 && wm.YCoordinate == 0.0 && wm.ZCoordinate == 0.0)
                                            {
                                                isUpdate = false;
                                                res = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup.aspx", 600, 516, "Asset Location InfoViewer");
                                            }
                                            else if (wm.Area.Code == assetLocation.Area && wm.SubArea.Code == assetLocation.SubArea && wm.District.Code == assetLocation.District 
                                                && wm.Location.Code == assetLocation.Location && wm.MapNumber == assetLocation.MapNumber && 
                                                wm.Parcel.ParcelID == assetLocation.Parcel.ParcelID && wm.XCoordinate == assetLocation.XCoordinate && wm.YCoordinate == assetLocation.YCoordinate && 
                                                wm.ZCoordinate == assetLocation.ZCoordinate)
                                            {
                                                // Every location value already matches the defaults,
                                                // so saving directly loses nothing.
                                                isUpdate = true;
                                            }
                                            else
                                            {
                                                isUpdate = false;
                                                // The second popup's three buttons map to
                                                // UseEnteredLocationInformation,
                                                // UseDefaultLocationInformation and
                                                // DefaultUpdateRule.
                                                res = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup2.aspx", 530, 561, "Asset Location InfoViewer");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Reached on every path that didn't open a popup, including when the
                        // address is unchanged or there is no default location.
                        if (isUpdate)
                        {
                            res = DefaultUpdateRule();
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Handles the address picker closing: it loads the chosen address, asks the meter whether
        /// a position is required there, and marks EBPosition as required or not to match.
        /// </summary>
        public Result OnAddressPopupClosed(params Object[] addrKeys)
        {
            Result res = Result.Success;

            bool isPositionRequired = false;

            // Show position mandatory based on address selected
            IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");

            // The meter gets this applet's asset type code before the check below is made.
            wm.AssetType.AssetType = m_AssetType;
            // The first argument must be a boxed int, because the direct cast throws for any other
            // type.
            int addressKey = (int)addrKeys[0];
            IAddress ia = (IAddress)Welririx.Core.ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
            ia.AddressKey = addressKey;

            // The required flag is pushed to the page only when both the address load and the
            // position check succeed; otherwise the field's attribute is left as it was.
            res += ia.LoadByKey();
            if (res.IsSuccess)
            {
                res += wm.IsPositionRequired(ia, ref isPositionRequired);
                if (res.IsSuccess)
                {
                    Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("EBPosition"), "Required", isPositionRequired));
                }
            }

            return res;
        }


        /// <summary>
        /// Custom default updaterule. Performs validation and load home.
        /// </summary>
        /// <returns></returns>
        public override Result DefaultUpdateRule()
        {
            Result res = Result.Success;
            IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
            if (wm != null)
            {
                // A duplicate ID puts the IDExists message on EBUnitID and returns success without
                // calling the base save, so nothing is written.
                if (IsDuplicateID(wm))
                {
                    res = Result.Success;
                    string msg = "IDExists";
                    // msg starts as the key text and is replaced with the localized string when
                    // one is found.
                    res += LoadLocalString(ref msg, "IDExists");
                    SetValidationMessage("EBUnitID", msg);
                }
                else
                {
                    // The default location for the meter's address and type is reloaded, and the
                    // route fields are refreshed, before the base save runs.
                    IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    assetLocation.AssetType.AssetType = wm.AssetType.AssetType;
                    assetLocation.Address.AddressKey = wm.Address.AddressKey;

                    /*Load the override values.*/
                    res = assetLocation.Load();
                    if (res.IsNoDataFound)
                        assetLocation.Clear();

                    res += LoadRouteInfo();

                    // The result is replaced by the base save result, so the loads above don't
                    // affect what is returned.
                    res = base.DefaultUpdateRule();

                    #region > Position Validation <

                    // Four failure codes from the save are mapped to localized message keys and
                    // shown on the position field. Any other failure code is returned unchanged
                    // with no field message; when a code does match, the returned result becomes
                    // the result of loading the message string.
                    if (res.HasFailed)
                    {
                        var resCode = res.Code;
                        var resMsgStr = NullDefault.StringDefault;
                        var errMsg = NullDefault.StringDefault;
                        switch (resCode)
                        {
                            case 4610006:
                                resMsgStr = "PositionNotValid";
                                break;

                            case 4610003:
                                resMsgStr = "NoPositionFound";
                                break;

                            case 4610004:
                                resMsgStr = "PositionExceedsMax";
                                break;

                            case 4610005:
                                resMsgStr = "PositionIsOccupied";
                                break;
                        }
                        // Stays at its default when the code matched no case, so no message is
                        // set.
                        if (resMsgStr != NullDefault.StringDefault)
                        {
                            res = LoadLocalString(ref errMsg, resMsgStr);
                            SetValidationMessage(GetDecoratedName("EBPosition"), errMsg);
                        }
                    }

                    #endregion
                }
            }
            return res;
        }

        #endregion

        #region > Child Applet Methods <

        /// <summary>
        /// Parse the configuration values.
        /// </summary>
        /// <param name="p_ConfigValue">Configuration value.</param>
        private Result SetConfigValue(string p_ConfigValue)
        {
            Result res = Result.Success;
            bool found = false;
            EnumerationUtil eu = ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(MeterRegisterConfig));
            // Walks every member of the register configuration enumeration and stops at the first
            // member whose string form equals the given value.
            foreach (Enum e in eu)
            {
                string eVal = Converter.CastToString(e);
                if (eVal.Equals(p_ConfigValue))
                {
                    string dVal = eu.GetDisplayText(e);
                    EditBox meterConfiguration = FindControl<EditBox>("ebMeterConfiguration");
                    // Writes straight to the EditBox when it is on the current page, and otherwise
                    // goes through SetControlValueContaining.
                    if (meterConfiguration != null)
                    {
                        meterConfiguration.Text = dVal;
                    }
                    else
                    {
                        res = res + SetControlValueContaining("ebMeterConfiguration", dVal);
                    }
                    found = true;
                    break;
                }
            }
            // A value that matches no member clears the field instead of leaving an old
            // configuration on screen.
            if (!found)
            {
                res = res + SetControlValueContaining("ebMeterConfiguration", string.Empty);
            }
            return res;
        }

        /// <summary>
        /// Puts the register child applet that fits the meter's unit type into the register
        /// container. For example a configuration of HighRead loads the high/low register applet,
        /// and any other configuration, including the High default, loads the single register
        /// applet.
        /// </summary>
        public Result OnChangeMeterType()
        {
            Result res = Result.Success;
            string uccRegId = GetStateValue("UccRegID").ToString();
            // The state value is empty until InitialLoad(string) has found the container, and the
            // method returns success until then.
            if (uccRegId.Length > 0)
            {
                IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
                if (wm != null)
                {
                    //based on selected ID set the MeterRegisterConfig in WaterMeter Type component
                    res += wm.UnitType.Load();
                    // A unit type with no record falls back to the High configuration.
                    if (res.IsNoDataFound)
                    {
                        wm.UnitType.Configuration = MeterRegisterConfig.High;
                    }
                    string config = wm.UnitType.Configuration.ToString();
                    // The result is replaced by the SetConfigValue result, so the unit type load
                    // result is not carried forward.
                    res = SetConfigValue(config);
                    if (res.IsSuccess)
                    {
                        if (config.Equals(MeterRegisterConfig.HighRead.ToString()))
                        {
                            // Both register applets receive the asset key and true as their
                            // arguments.
                            res = res + ChangeContainerChild(uccRegId, null,
                                "Welririx.AssetManagement.Water.WMTR_HighLowRegisterApplet", null, false,
                                new Object[] { wm.AssetKey, true });
                        }
                        else
                        {
                            res = res + ChangeContainerChild(uccRegId, null,
                                "Welririx.AssetManagement.Water.WMTR_SingleRegisterApplet", null, false,
                                new Object[] { wm.AssetKey, true });
                        }
                    }
                }
                else
                {
                    // Reached only when the container id is known but the meter component is
                    // missing.
                    res = res + new Result(this, 0, ResultSeverity.Error, "Unable to load Water Meter in OnChangeMeterType.");
                }
            }
            return res;
        }

        #endregion

        #region > Tab Rule Methods <

        /// <summary>
        /// Tab rule methods take the tab identifier in keys[0] and pass it with the tab's user
        /// control path to FillTab; each method name matches a TabPage.Method value such as the one
        /// InitialLoad checks for.
        /// </summary>
        public Result Rule_swpLocation(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Location.ascx");
            return res;
        }

        public Result Rule_swpStructural(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Structural.ascx");
            return res;
        }

        /// <summary>
        /// Besides filling the tab, it refreshes the register child, the safety messages and the
        /// route fields, but only when the tab filled successfully.
        /// </summary>
        public Result Rule_swpAssociated(params Object[] keys)
        {
            Result res = Result.Success;
            res =  FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Associated.ascx");
            if(res.IsSuccess)
            {
                res = res + OnChangeMeterType();

                #region > Safety Messages <
                res = res + LoadSafetyMessageCollection();
                #endregion

                res = res + LoadRouteInfo();
            }

            return res;
        }

        /// <summary>
        /// The grid is loaded even when FillTab fails, and both results are combined.
        /// </summary>
        public Result Rule_swpAssociatedBackflows(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_AssociatedBackflows.ascx");
            //Get the Grid component
            res = res + LoadAssociatedBackflowsGrid();
            return res;
        }

        /// <summary>
        /// Same pattern as the backflows tab, for the meters that share the service line.
        /// </summary>
        public Result Rule_swpAssociatedMeters(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_AssociatedMeters.ascx");
            //Get the Grid component
            res = res + LoadAssociatedMetersGrid();
            return res;
        }

        /// <summary>
        /// Same pattern again, for the valves that share the service line.
        /// </summary>
        public Result Rule_swpAssociatedValves(params Object[] keys)
        {
            Result res = Result.Success;

            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_AssociatedValves.ascx");
            //Get the Grid component
            res = res + LoadAssociatedValvesGrid();
            return res;
        }

        /// <summary>
        /// Gets Route Information
        /// </summary>
        /// <returns></returns>
        public Result LoadRouteInfo()
        {
            Result res = Result.Success;
            bool found = false;
            IWaterMeter wm = (IWaterMeter)CompList.GetByID(m_WATERMETER);
            if (wm != null && CurrentUser.HasLicense("Water Meter Management"))
            {
                string sql = "";
                // Picks the route key, route id and sequence number for rows that match the
                // meter's address key and position.
                sql = "" +
                       "select B.routekey, B.ROUTEID, A.SEQNO from metermanagement_water.rtaddr A left outer join metermanagement_water.route B on (A.routekey = B.routekey) " +
                       "where A.addrkey = " + wm.Address.AddressKey + " AND A.position = " + wm.Position;
                try
                {
                    DataSet ds = null;
                    res += DataServices.ExecSQL(CurrentUser.GetProvider(), sql, null, ref ds);
                    if (ds != null)
                    {
                        DataRow[] dr = ds.Tables[0].Select();
                        // Every row with a route key above 1 saves that key to state and shows
                        // both fields with that row's values, so when several rows qualify the
                        // last one stays on screen.
                        foreach (DataRow dr1 in dr)
                        {
                            int routekey = Converter.CastToInt(dr1[0]);
                            if (routekey > 1)
                            {
                                SaveStateValue(m_SVRouteID, routekey);
                                res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebRouteID"), "Visible", true));
                                res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebSeqNum"), "Visible", true));
                                res += Page.AddCommand(new CmdSetControlValue(GetDecoratedName("ebRouteID"), dr1[1].ToString()));
                                res += Page.AddCommand(new CmdSetControlValue(GetDecoratedName("ebSeqNum"), dr1[2].ToString()));
                                found = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    //Do nothing.
                }
            }
            // With no qualifying row, no meter, or no license, both route fields are hidden.
            if (!found)
            {
                res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebRouteID"), "Visible", false));
                res += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("ebSeqNum"), "Visible", false));
            }
            return res;
        }

        /// <summary>
        /// Opens the billing route applet for the stored route key. The state starts at 1, so a
        /// click does nothing until LoadRouteInfo has stored a real key such as 57.
        /// </summary>
        public Result OnClickRouteId()
        {
            Result res = Result.Success;
            int rKey = Converter.CastToInt(GetStateValue(m_SVRouteID));
            if (rKey > 1)
            {
                res = res + CallChildApplet("Welririx.MeterManagement.Water.WaterMeterBillingRouteApplet", new EventDelegate(OnRouteAppletClose), rKey);
            }
            return res;
        }

        /// <summary>
        /// Rereads the route after the route applet closes, in case the route or sequence changed
        /// there.
        /// </summary>
        public Result OnRouteAppletClose(params object[] oReturn)
        {
            Result res = Result.Success;
            res += LoadRouteInfo();
            return res;
        }


        public Result Rule_swpNamePlate(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_NamePlate.ascx");
            return res;
        }

        public Result Rule_swpPerfInds(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_PerfInds.ascx");
            return res;
        }

        public Result Rule_swpHistory(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_History.ascx");
            return res;
        }

        public Result Rule_swpAttach(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Attachment.ascx");
            return res;
        }

        public Result Rule_swpComments(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Comments.ascx");
            return res;
        }

        /// <summary>
        /// The readings grid loads only when the tab was filled, and its result replaces the
        /// FillTab result.
        /// </summary>
        public Result Rule_swpReadings(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_Readings.ascx");
            if(res.IsSuccess)
            {
                res = LoadMeterReadingGrid();
            }
            return res;
        }

        /// <summary>
        /// The components grid loads only when the tab was filled, and its result replaces the
        /// FillTab result.
        /// </summary>
        public Result Rule_swpMeterAssets(params Object[] keys)
        {
            Result res = Result.Success;
            res = FillTab(VContext.SourceID, Converter.CastToString(keys[0]), PagePath + "/WaterMeter/WMTRViewer_MeterAssets.ascx");
            if(res.IsSuccess)
            {
                res = OnLoadComponentsGrid();
            }
            return res;
        }

        /// <summary>
        /// Called when the 'New Meter Reading' button is clicked
        /// </summary>
        /// <returns></returns>
        public Result OnAddMeterReading()
        {
            Result res = Result.Success;

            IWaterMeter wm = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (wm != null)
            {
                string _meterType = wm.UnitType.Code;

                int assetKey = wm.AssetKey;
                res = CallChildApplet(m_MeterReading_PopupMoniker, new EventDelegate(OnMeterReadingPopupClose), assetKey, 0);
            }
            return res;
        }

        /// <summary>
        /// Opens the same popup on the given reading key, and the grid reloads when it closes.
        /// </summary>
        public Result OnEditMeterReading(int p_ReadingKey)
        {
            Result res = Result.Success;
            IWaterMeter wm = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (wm != null)
            {
                string _meterType = wm.UnitType.Code;

                int assetKey = wm.AssetKey;
                res = CallChildApplet(m_MeterReading_PopupMoniker, new EventDelegate(OnMeterReadingPopupClose), assetKey, p_ReadingKey);
            }
            return res;
        }

        /// <summary>
        /// Deletes the reading whose key comes first in gridReading's DeletedKeys; any later keys
        /// in that list are ignored.
        /// </summary>
        public Result OnDeleteMeterReading()
        {
            Result res = Result.Success;
            IMeterReading reading = NewComponent("Welririx.AssetManagement.Water.MeterReading", CurrentUser) as IMeterReading;
            if (reading != null)
            {
                GridState _grid = GetControlValue(GetDecoratedName("gridReading")) as GridState;
                if (_grid != null)
                {
                    // An empty deleted list makes no change and only reloads the grid.
                    if (_grid.DeletedKeys.Count > 0)
                    {
                        reading.ReadingKey = Welririx.Core.Converter.CastToInt(_grid.DeletedKeys[0]);
                        // The reading is loaded first so that a key with no record is passed over
                        // quietly rather than deleted.
                        res += reading.LoadByKey();
                        if (res.IsSuccess)
                        {
                            if (!res.IsNoDataFound)
                            {
                                res += reading.Delete();
                            }
                        }
                        else
                        {
                            res += new Result(this, 1, ResultSeverity.Error, "OnDeleteMeterReading:- Unable to load Meter Reading by key.");
                        }
                    }
                }
                else
                {
                    // A missing GridState gives an error result, so the grid reload below is
                    // skipped.
                    res += new Result(this, 1, ResultSeverity.Error, "OnDeleteMeterReading:- Could not able to get GridState.");
                }
            }

            // The grid is reloaded only while the result is still successful.
            if (res.IsSuccess)
            {
                res += LoadMeterReadingGrid();
            }
            return res;
        }

        /// <summary>
        /// Rebuilds the reading grid from the database each time, with the newest readings first.
        /// </summary>
        public Result LoadMeterReadingGrid()
        {
            Result res = Result.Success;

            DataTable dt = new DataTable();
            // The column names and their order must match the argument order of Rows.Add below and
            // the grid's column ids.
            dt.Columns.Add("gcReadingKey", typeof(int));
            dt.Columns.Add("gcReadingDate", typeof(string));
            dt.Columns.Add("gcReadBy", typeof(string));
            dt.Columns.Add("gcSource", typeof(string));
            dt.Columns.Add("gcReason", typeof(string));
            dt.Columns.Add("gcReading", typeof(double));
            dt.Columns.Add("gcUsage", typeof(double));
            dt.Columns.Add("gcBillable", typeof(double));
            dt.Columns.Add("gcNoRead", typeof(bool));
            dt.Columns.Add("gcAudit", typeof(bool));
            dt.Columns.Add("gcReaderCode", typeof(string));
            dt.Columns.Add("gcProblemCode", typeof(string));
            dt.Columns.Add("gcEstimate", typeof(bool));
            dt.Columns.Add("gcInitial", typeof(bool));
            dt.Columns.Add("gcFinal", typeof(bool));
            dt.Columns.Add("gcCycle", typeof(bool));
            dt.Columns.Add("gcReadyToBill", typeof(bool));
            dt.Columns.Add("gcCorrected", typeof(bool));
            dt.Columns.Add("gcFieldNotes", typeof(string));
            dt.Columns.Add("gcInspection", typeof(int));


            IWaterMeter _meter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
            if (_meter != null)
            {
                IMeterReadingCollection readingColl = NewComponent("Welririx.AssetManagement.Water.MeterReadingCollection") as IMeterReadingCollection;

                int _assetKey = _meter.AssetKey;
                if (readingColl != null)
                {
                    readingColl.WaterMeter = _assetKey;
                    // Sorting by reading date and time, descending, puts the newest reading in the
                    // first row.
                    readingColl.SetOrderBy("ReadingDateTime", Welririx.Core.Data.OrderByDirection.Descending);
                    readingColl.Load();
                    // A meter with no readings leaves the table empty, so the grid is still
                    // replaced and shows no rows.
                    if (readingColl.Count > 0)
                    {
                        foreach (IMeterReading reading in readingColl)
                        {
                            dt.Rows.Add(
                                reading.ReadingKey,
                                reading.ReadingDateTime,
                                reading.ReadBy.Name,
                                reading.Source,
                                reading.Reason,
                                reading.Reading,
                                reading.Usage,
                                reading.BillableUsage,
                                reading.IsNoRead,
                                reading.IsAudit,
                                reading.ReaderCode,
                                reading.ProblemCode,
                                reading.IsEstimate,
                                reading.IsInitial,
                                reading.IsFinal,
                                reading.IsCycle,
                                reading.IsReadyToBill,
                                reading.IsCorrected,
                                reading.FieldNotes,
                                reading.Inspection
                            );
                        }
                    }
                }
                else
                {
                    // A missing collection or meter gives a Debug-severity result instead of an
                    // error.
                    res += new Result(this, 0, ResultSeverity.Debug, "LoadMeterReadingGrid:- Unable to load Meter Reading object.");
                }
            }
            else
            {
                res += new Result(this, 0, ResultSeverity.Debug, "LoadMeterReadingGrid:- Unable to load Water Meter object.");
            }

            // The table is pushed only while the result is successful; the live Grid control is
            // used when present, and otherwise the stored GridState is cleared and refilled.
            if (res.IsSuccess)
            {
                Grid grid = (Grid)FindControl("gridReading");
                if (grid != null)
                {
                    grid.AddData(dt, false);
                }
                else
                {
                    string gridID = GetDecoratedName("gridReading");
                    if (gridID != null)
                    {
                        GridState gs = (GridState)GetControlValue(gridID);
                        if (gs != null)
                        {
                            gs.ClearData();
                            gs.AddData(dt, false);
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// OnMeterReadingPopupClose
        /// </summary>
        /// <param name="p_GridState"></param>
        /// <returns></returns>
        public Result OnMeterReadingPopupClose(params Object[] p_GridState)
        {
            Result res = Result.Success;
            res += LoadMeterReadingGrid();
            return res;
        }

        /// <summary>
        /// OnLoadComponentsGrid
        /// </summary>
        /// <returns></returns>
        protected Result OnLoadComponentsGrid()
        {
            Result res = Result.Success;

            DataTable dt = new DataTable();
            dt.Columns.Add("gcAssetKey", typeof(int));
            dt.Columns.Add("gcID", typeof(string));
            dt.Columns.Add("gcDesc", typeof(string));

            IWaterMeter _meter = CompList.GetByID(m_WATERMETER) as IWaterMeter;

            if (_meter != null)
            {
                IWaterMeterComponentCollection _collection = NewComponent("Welririx.AssetManagement.Water.WaterMeterComponentCollection") as IWaterMeterComponentCollection;
                if (_collection != null)
                {
                    // The collection is filtered by the meter's asset key as the master component.
                    _collection.MasterComponent = _meter.AssetKey;
                    res += _collection.Load();
                    if (_collection.Count > 0)
                    {
                        foreach (IWaterMeterComponent _components in _collection)
                        {
                            dt.Rows.Add(_components.AssetKey, _components.ID.ToString(), _components.UnitDesc.ToString());
                        }
                    }
                    // The grid is updated even when the collection is empty; for the stored
                    // GridState the old rows are cleared first.
                    Grid grid = (Grid)FindControl("gComponents");
                    if (grid != null)
                    {
                        grid.AddData(dt, false);
                    }
                    else
                    {
                        string gridID = GetDecoratedName("gComponents");
                        if (gridID != null)
                        {
                            GridState gs = (GridState)GetControlValue(gridID);
                            if (gs != null)
                            {
                                gs.ClearData();
                                gs.AddData(dt, false);
                            }
                        }
                    }
                }
            }
            // A missing meter or collection returns success and leaves the grid untouched.
            return res;
        }

        #endregion

        #endregion

        #region > privatemethods <

        /// <summary>
        /// Copies the meter's own entered location values into the EBEquip edit boxes of the second
        /// location popup; a box that isn't on the page is skipped.
        /// </summary>
        private Result LoadData()
        {
            Result res = Result.Success;

            // Holds the water meter component, and all the values below are read from the meter.
            IWaterMeter assetLocation = (IWaterMeter)CompList.GetByID("WaterMeter");
            if (assetLocation != null)
            {
                EditBox ebArea = (EditBox)FindControl("EBEquipArea");
                if (ebArea != null)
                {
                    ebArea.Text = assetLocation.Area.Code;
                }

                EditBox ebSubArea = (EditBox)FindControl("EBEquipSubArea");
                if (ebSubArea != null)
                {
                    ebSubArea.Text = assetLocation.SubArea.Code;
                }

                EditBox ebDistrict = (EditBox)FindControl("EBEquipDistrict");
                if (ebDistrict != null)
                {
                    ebDistrict.Text = assetLocation.District.Code;
                }

                EditBox ebLocation = (EditBox)FindControl("EBEquipLocation");
                if (ebLocation != null)
                {
                    ebLocation.Text = assetLocation.Location.Code;
                }

                EditBox ebMapNum = (EditBox)FindControl("EBEquipMapNumber");
                if (ebMapNum != null)
                {
                    ebMapNum.Text = assetLocation.MapNumber;
                }

                EditBox ebParcel = (EditBox)FindControl("EBEquipParcel");
                if (ebParcel != null)
                {
                    ebParcel.Text = assetLocation.Parcel.ParcelID;
                }

                EditBox ebXCoord = (EditBox)FindControl("EBEquipXCoord");
                if (ebXCoord != null)
                {
                    // Coordinates are shown with double's default string form.
                    ebXCoord.Text = assetLocation.XCoordinate.ToString();
                }

                EditBox ebYCoord = (EditBox)FindControl("EBEquipYCoord");
                if (ebYCoord != null)
                {
                    ebYCoord.Text = assetLocation.YCoordinate.ToString();
                }

                EditBox ebZCoord = (EditBox)FindControl("EBEquipZCoord");
                if (ebZCoord != null)
                {
                    ebZCoord.Text = assetLocation.ZCoordinate.ToString();
                }
            }
            return res;
        }

        /// <summary>
        /// The first popup's No choice keeps the entered values and gives CloseModalView the name
        /// DefaultUpdateRule, so the meter is saved as it stands.
        /// </summary>
        public Result OnAssetLocationInfoPopupNo()
        {
            return CloseModalView("DefaultUpdateRule");
        }

        /// <summary>
        /// The first popup's Yes choice gives CloseModalView the name
        /// UseDefaultLocationInformation.
        /// </summary>
        public Result OnAssetLocationInfoPopupYes()
        {
            return CloseModalView("UseDefaultLocationInformation");
        }

        /// <summary>
        /// Overwrites all nine location values on the meter with the defaults and then saves. The
        /// save still runs when either component is missing.
        /// </summary>
        public Result UseDefaultLocationInformation()
        {
            Result res = Result.Success;

            IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
            IAssetLocation assetLoc = CompList.GetByID("AssetLocation") as IAssetLocation;
            if (wm != null && assetLoc != null)
            {
                wm.Area.Code = assetLoc.Area;
                wm.SubArea.Code = assetLoc.SubArea;
                wm.District.Code = assetLoc.District;
                wm.Location.Code = assetLoc.Location;
                wm.MapNumber = assetLoc.MapNumber;
                // The parcel is copied by key and not by ParcelID.
                wm.Parcel.ParcelKey = assetLoc.Parcel.ParcelKey;
                wm.XCoordinate = assetLoc.XCoordinate;
                wm.YCoordinate = assetLoc.YCoordinate;
                wm.ZCoordinate = assetLoc.ZCoordinate;
            }
            res = DefaultUpdateRule();
            return res;

        }

        /// <summary>
        /// Keeps the values the user entered and fills only the blank ones from the defaults, where
        /// an empty string or a zero coordinate counts as blank. For example X=100 and Y=0 with
        /// defaults X=250 and Y=300 saves X=100 and Y=300.
        /// </summary>
        public Result UseEnteredLocationInformation()
        {
            Result res = Result.Success;

            IAssetLocation assetLoc = CompList.GetByID("AssetLocation") as IAssetLocation;
            if (assetLoc != null)
            {
                IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
                if (wm != null)
                {
                    if (wm.Area.Code == "")
                    {
                        wm.Area.Code = assetLoc.Area;
                    }
                    if (wm.SubArea.Code == "")
                    {
                        wm.SubArea.Code = assetLoc.SubArea;
                    }
                    if (wm.District.Code == "")
                    {
                        wm.District.Code = assetLoc.District;
                    }
                    if (wm.Location.Code == "")
                    {
                        wm.Location.Code = assetLoc.Location;
                    }
                    if (wm.MapNumber == "")
                    {
                        wm.MapNumber = assetLoc.MapNumber;
                    }
                    // A blank parcel is detected by ParcelID but filled by ParcelKey.
                    if (wm.Parcel.ParcelID == "")
                    {
                        wm.Parcel.ParcelKey = assetLoc.Parcel.ParcelKey;
                    }
                    if (wm.XCoordinate == 0)
                    {
                        wm.XCoordinate = assetLoc.XCoordinate;
                    }
                    if (wm.YCoordinate == 0)
                    {
                        wm.YCoordinate = assetLoc.YCoordinate;
                    }
                    if (wm.ZCoordinate == 0)
                    {
                        wm.ZCoordinate = assetLoc.ZCoordinate;
                    }
                    res = DefaultUpdateRule();
                }
            }
            // When either component is missing it returns success without saving.
            return res;

        }

        /// <summary>
        /// Cancel closes the modal view, passing false instead of a method name.
        /// </summary>
        public override Result DefaultCancelRule()
        {
            return CloseModalView(false);
        }

        /// <summary>
        /// The second popup's three buttons lead to, in order: entered values with blanks filled,
        /// the defaults, and saving as is.
        /// </summary>
        public Result OnAssetLocationInfoPopup2Button1()
        {
            return CloseModalView("UseEnteredLocationInformation");
        }

        public Result OnAssetLocationInfoPopup2Button2()
        {
            return CloseModalView("UseDefaultLocationInformation");
        }


        public Result OnAssetLocationInfoPopup2Button3()
        {
            return CloseModalView("DefaultUpdateRule");
        }

        #region MeterType
        /// <summary>
        /// Opens the meter type picker with true and the meter's current unit type code. A missing
        /// meter gives a NULLComponent error, and then the popup isn't opened.
        /// </summary>
        public Result OnMeterTypePopup()
        {
            Result res = Result.Success;
            object[] arg = new object[2];
            arg[0] = true;
            IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
            if (wm != null)
            {
                arg[1] = wm.UnitType.Code;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Water Meter object is NULL in OnMeterTypePopup.");
            }
            if (res.IsSuccess)
            {
                res += CallChildApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet", new EventDelegate(OnMeterTypePopupClosed), arg);
            }
            return res;
        }

        /// <summary>
        /// Takes the GridState returned by the meter type picker, sets its selected key as the
        /// meter's unit type code, and then calls OnChangeMeterType so the unit type is reloaded
        /// and the register child swapped. An empty argument list or a null GridState changes
        /// nothing.
        /// </summary>
        public Result OnMeterTypePopupClosed(params object[] p_Values)
        {
            Result res = Result.Success;
            if (p_Values.Length > 0)
            {
                IWaterMeter wm = (IWaterMeter)CompList.GetByID("WaterMeter");
                if (wm != null)
                {
                    GridState gs = (GridState)p_Values[0]; //GridState is sent from MeterTypePopupApplet to here
                    if (gs != null)
                    {
                        String key = Converter.CastToString(gs.SelectedKey);

                        wm.UnitType.Code = key;
                        res += OnChangeMeterType();
                    }
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Water Meter object is NULL in OnMeterTypePopupClosed.");
                }
            }
            return res;
        }
        #endregion

        #region SAssociated
        /// <summary>
        /// Load Associated Backflows.
        /// </summary>
        /// <returns></returns>
        protected Result LoadAssociatedBackflowsGrid()
        {
            Result res = Result.Success;

            int serviceLine = 0;

            // The stored grid is cleared first so that old rows disappear even when the meter has
            // no service line.
            string gridId = GetDecoratedName("gdAssociatedBackflows");
            if (gridId != null)
            {
                GridState gs = (GridState)GetControlValue(gridId);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }

            // A separate meter instance is loaded by m_AssetKey, not taken from the registered
            // component, so the service line comes from the stored record.
            IWaterMeter wm = (IWaterMeter)NewComponent(m_WATERMETERMoniker);
            wm.AssetKey = m_AssetKey;
            res += wm.Load();
            if (res.IsSuccess)
            {
                serviceLine = wm.ServiceLine.AssetKey;
                // Only a service line key above 1 is looked up.
                if (serviceLine > 1)
                {
                    IWaterBackflowPreventerCollection wbfpc = (IWaterBackflowPreventerCollection)NewComponent("Welririx.AssetManagement.Water.WaterBackflowPreventerCollection");
                    if (wbfpc != null)
                    {
                        // The live Grid control is filled when it is on the page; otherwise the
                        // stored GridState is filled. The collection is loaded inside each branch.
                        Grid grid = (Grid)FindControl("gdAssociatedBackflows");
                        if (grid != null)
                        {
                            wbfpc.ServiceLine = serviceLine;
                            res += wbfpc.Load();
                            if (wbfpc.Count > 0)
                            {
                                foreach (IWaterBackflowPreventer bf in wbfpc)
                                {
                                    string nR = "";
                                    // A preventer is added only when its own service line matches
                                    // the meter's.
                                    if (bf.ServiceLine.AssetKey == serviceLine)
                                    {
                                        nR = grid.AddRow(bf.AssetKey);
                                        if (nR != null && nR.Length > 0)
                                        {
                                            // Each row is keyed by the preventer's asset key;
                                            // gcFromID receives the preventer object itself,
                                            // followed by its address qualifier and asset key.
                                            res = grid.SetCellData(nR, "gcFromID", bf);
                                            res = grid.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                            res = grid.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            string id = GetDecoratedName("gdAssociatedBackflows");
                            if (id != null)
                            {
                                GridState gs = (GridState)GetControlValue(id);
                                if (gs != null)
                                {
                                    gs.ClearData();
                                    wbfpc.ServiceLine = serviceLine;
                                    res += wbfpc.Load();
                                    if (wbfpc.Count > 0)
                                    {
                                        foreach (IWaterBackflowPreventer bf in wbfpc)
                                        {
                                            string nR = "";
                                            if (bf.ServiceLine.AssetKey == serviceLine)
                                            {
                                                nR = gs.AddRow(bf.AssetKey);
                                                if (nR != null && nR.Length > 0)
                                                {
                                                    res = gs.SetCellData(nR, "gcFromID", bf);
                                                    res = gs.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                                    res = gs.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Load Associated Meters.
        /// </summary>
        /// <returns></returns>
        protected Result LoadAssociatedMetersGrid()
        {
            Result res = Result.Success;

            int serviceLine = 0;

            string gridId = GetDecoratedName("gdAssociatedMeters");
            if (gridId != null)
            {
                GridState gs = (GridState)GetControlValue(gridId);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }

            // Loaded fresh by m_AssetKey so the service line comes from the stored meter.
            IWaterMeter wm = (IWaterMeter)NewComponent(m_WATERMETERMoniker);
            wm.AssetKey = m_AssetKey;
            res += wm.Load();
            if (res.IsSuccess)
            {
                serviceLine = wm.ServiceLine.AssetKey;
                if (serviceLine > 1)
                {
                    IWaterMeterCollection wmc = (IWaterMeterCollection)NewComponent("Welririx.AssetManagement.Water.WaterMeterCollection");
                    if (wmc != null)
                    {
                        Grid grid = (Grid)FindControl("gdAssociatedMeters");
                        if (grid != null)
                        {
                            wmc.ServiceLine = serviceLine;
                            res += wmc.Load();
                            if (wmc.Count > 0)
                            {
                                foreach (IWaterMeter bf in wmc)
                                {
                                    string nR = "";
                                    // Only meters whose service line matches are added.
                                    if (bf.ServiceLine.AssetKey == serviceLine)
                                    {
                                        nR = grid.AddRow(bf.AssetKey);
                                        if (nR != null && nR.Length > 0)
                                        {
                                            res = grid.SetCellData(nR, "gcFromID", bf);
                                            res = grid.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                            res = grid.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            string id = GetDecoratedName("gdAssociatedMeters");
                            if (id != null)
                            {
                                GridState gs = (GridState)GetControlValue(id);
                                if (gs != null)
                                {
                                    gs.ClearData();
                                    wmc.ServiceLine = serviceLine;
                                    res += wmc.Load();
                                    if (wmc.Count > 0)
                                    {
                                        foreach (IWaterMeter bf in wmc)
                                        {
                                            string nR = "";
                                            if (bf.ServiceLine.AssetKey == serviceLine)
                                            {
                                                nR = gs.AddRow(bf.AssetKey);
                                                if (nR != null && nR.Length > 0)
                                                {
                                                    res = gs.SetCellData(nR, "gcFromID", bf);
                                                    res = gs.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                                    res = gs.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Load Associated Valves.
        /// </summary>
        /// <returns></returns>
        protected Result LoadAssociatedValvesGrid()
        {
            Result res = Result.Success;

            int serviceLine = 0;

            string gridId = GetDecoratedName("gdAssociatedValves");
            if (gridId != null)
            {
                GridState gs = (GridState)GetControlValue(gridId);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }

            IWaterMeter wm = (IWaterMeter)NewComponent(m_WATERMETERMoniker);
            wm.AssetKey = m_AssetKey;
            // The valve list is built only when this meter loads and has a service line key above
            // 1.
            res += wm.Load();
            if (res.IsSuccess)
            {
                serviceLine = wm.ServiceLine.AssetKey;
                if (serviceLine > 1)
                {
                    IWaterValveCollection wvc = (IWaterValveCollection)NewComponent("Welririx.AssetManagement.Water.WaterValveCollection");
                    if (wvc != null)
                    {
                        Grid grid = (Grid)FindControl("gdAssociatedValves");
                        if (grid != null)
                        {
                            wvc.ServiceLine = serviceLine;
                            res += wvc.Load();
                            if (wvc.Count > 0)
                            {
                                foreach (IWaterValve bf in wvc)
                                {
                                    string nR = "";
                                    // Only valves whose service line matches are added, each keyed
                                    // by its asset key.
                                    if (bf.ServiceLine.AssetKey == serviceLine)
                                    {
                                        nR = grid.AddRow(bf.AssetKey);
                                        if (nR != null && nR.Length > 0)
                                        {
                                            res = grid.SetCellData(nR, "gcFromID", bf);
                                            res = grid.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                            res = grid.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            string id = GetDecoratedName("gdAssociatedValves");
                            if (id != null)
                            {
                                GridState gs = (GridState)GetControlValue(id);
                                if (gs != null)
                                {
                                    gs.ClearData();
                                    wvc.ServiceLine = serviceLine;
                                    res += wvc.Load();
                                    if (wvc.Count > 0)
                                    {
                                        foreach (IWaterValve bf in wvc)
                                        {
                                            string nR = "";
                                            if (bf.ServiceLine.AssetKey == serviceLine)
                                            {
                                                nR = gs.AddRow(bf.AssetKey);
                                                if (nR != null && nR.Length > 0)
                                                {
                                                    res = gs.SetCellData(nR, "gcFromID", bf);
                                                    res = gs.SetCellData(nR, "gcQualifier", bf.AddressQualifier);
                                                    res = gs.SetCellData(nR, "gcAssetsKey", bf.AssetKey);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return res;
        }
        #endregion

        #endregion
    }
}
