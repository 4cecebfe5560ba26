/*
 * Drives the creation of a water meter asset in the web UI: SetDefaultValues puts a new water
 * meter and an asset location component into the component list, InitialLoad prepares whichever
 * page is shown, and public rule methods react to page events. OnChangeMeterType and the
 * meter-type popup keep the unit type, its register configuration text and the register child
 * applet in step. OnNextFromCreateAsset and PreSaveRule validate the page, the unit ID and the
 * meter position against the asset location found for the meter's address. PreSaveRule may open
 * one of two location popups, and their buttons set the m_UseAssetLocInfo and
 * m_UseOnlyAssetLocInfo flags. FinishRule then may copy location data into the meter, adds the
 * asset and reports the outcome, while the location key and both flags are saved to and restored
 * from applet state between these steps.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Inherits AssetMgmtApplet. Provides applet level functionality associated with WaterMeter.
    /// Handles the management of valid ID entry and update functions utilizing WaterMeter.aspx.
    /// Changes according to Page and Event.  If the Asset ID is valid, when OnChange is executed
    /// the Page is navigated to the tabbed view.
    /// </summary>
    public class WaterMeterApplet : AssetManagementApplet
    {
        /// <summary>
        /// Defines the Result Codes used in the WaterMeterApplet.
        /// </summary>
        public struct ResultCodesApplet
        {
            /// <summary>
            /// The WaterMeter does not exist
            /// </summary>
            public const long NOWaterMeter = 0;
            /// <summary>
            /// The WaterMeter operation failed
            /// </summary>
            public const long FAILOperation = 1;
            /// <summary>
            /// The WaterMeter component is null
            /// </summary>
            public const long NULLComponent = 3;
        }

        /// <summary>
        /// Common ID of the water meter: it is the key the meter sits under in the component list
        /// (returned by m_ASSET) and the field selected in the duplicate-position query.
        /// </summary>
        private const string m_WATERMETER = "WaterMeter";
        private const string m_METERREADING = "MeterReading";

        /// <summary>
        /// Component type names handed to NewComponent, or to ServerApplication.NewComponent for
        /// the address, to create business components.
        /// </summary>
        private const string m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ADDRESSMoniker = "Welririx.Property.Address";

        /// <summary>
        /// Asset type code passed to base.InitialLoad and set on the asset location and the meter
        /// before lookups that filter by asset type.
        /// </summary>
        private const int m_AssetType = 42;
        /// <summary>
        /// Key of the asset location found for the meter's address in PreSaveRule; InitialLoad
        /// reloads that location from it when a location popup page is shown.
        /// </summary>
        private int m_AssetLocationKey;
        /// <summary>
        /// Set by the popup button rules: when true, FinishRule calls UseAssetLocInfo before adding
        /// the asset. PreSaveRule clears it when the address key is 1 or less.
        /// </summary>
        private bool m_UseAssetLocInfo = false;
        /// <summary>
        /// Chooses how UseAssetLocInfo applies location data: true overwrites every location field
        /// of the meter, false fills only fields that are empty or zero.
        /// </summary>
        private bool m_UseOnlyAssetLocInfo = false;

        #region Properties
        /// <summary>
        /// Retrieves the CommonID of Asset to be used in the GetLocalizedString
        ///  call to get the Title text.
        /// </summary>
        protected override string m_ASSET
        {
            // Same string as m_WATERMETER, so every CompList.GetByID(m_ASSET) finds the meter that
            // SetDefaultValues added.
            get { return m_WATERMETER; }
        }

        /// <summary>
        /// This property is an additional path that should be
        /// appended to the "Page" property to call the Create WaterMeter page.
        /// </summary>
        public override string CreatePageURL
        {
            get { return PagePath + "/WaterMeter/CreateWaterMeterAsset.aspx"; }
        }

        /// <summary>
        /// This property is an additional path that should be
        /// appended to the "Page" property to call the WaterMeter Add page.
        /// </summary>
        public override string AddPageURL
        {
            get { return PagePath + "/WaterMeter/WaterMeterAdd.aspx"; }
        }

        /// <summary>
        /// This property exposes the PerformanceIndicators collection for 
        /// the particular asset type.
        /// </summary>
        public override object PerfIndCollection
        {
            get
            {
                // Reads the meter from the component list and returns the PerformanceIndicators of
                // its Asset.
                IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                
                return tmpWMeter.Asset.PerformanceIndicators;
            }
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Checks whether a WaterMeter with the given unit ID already exists
        /// </summary>
        /// <param name="UnitID">The unit ID to look up</param>
        /// <returns>True if a WaterMeter with this ID exists, otherwise false</returns>
        protected bool DoesUnitIDExist(string UnitID)
        {
            // A fresh meter component does the lookup, so the meter held in the component list is
            // not loaded over.
            Result funcResult = Result.Success;
            IWaterMeter tmpMeter = (IWaterMeter)NewComponent(m_WATERMETERMoniker);
            tmpMeter.ID = UnitID;

            funcResult = tmpMeter.LoadByID();

            // Any result other than no-data-found counts as an existing ID, so a load that fails
            // for another reason also returns true.
            return !funcResult.IsNoDataFound;
        }

        /// <summary>
        /// Rule method for the Asset Location Popup No Button.
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public Result OnAssetLocationPopupNo()
        {
            // Closes the popup with the FinishRule rule name and leaves both location flags as
            // they were, so no new choice about location data is recorded.
            return this.CloseModalView("FinishRule");
        }

        /// <summary>
        /// Rule method for the Asset Location Popup Yes Button.
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public Result OnAssetLocationPopupYes()
        {
            // Yes means take all location values: FinishRule will overwrite the meter's location
            // fields with the asset location's.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = true;

            return this.CloseModalView("FinishRule");
        }

        /// <summary>
        /// Default Cancel implementation. Call CloseModalView(false) and return results
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public override Result DefaultCancelRule()
        {
            // Closes the modal view with false, where the success path of FinishRule closes it
            // with true plus the new key and ID.
            return CloseModalView(false);
        }

        /// <summary>
        /// Rule method for the Asset Location Popup2 Button1.
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public Result OnAssetLocationPopup2Button1()
        {
            // Button1 uses location data only for the fields the meter leaves empty or zero.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = false;

            return this.CloseModalView("FinishRule");
        }

        /// <summary>
        /// Rule method for the Asset Location Popup2 Button2.
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public Result OnAssetLocationPopup2Button2()
        {
            // Button2 matches the first popup's Yes: every location field is overwritten.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = true;

            return this.CloseModalView("FinishRule");
        }

        /// <summary>
        /// Rule method for the Asset Location Popup2 Button3.
        /// </summary>
        /// <returns>Result of the rule processing</returns>
        public Result OnAssetLocationPopup2Button3()
        {
            // Button3 skips location data; m_UseOnlyAssetLocInfo is left unchanged but has no
            // effect while this flag is false.
            m_UseAssetLocInfo = false;

            return this.CloseModalView("FinishRule");
        }

        /// <summary>
        /// Load WaterMeter data for display
        /// </summary>
        /// <returns>Result of the processing</returns>
        private Result LoadData()
        {
            Result funcResult = Result.Success;
            // Copies the meter's current location values into the EBEquip edit boxes. Any box not
            // found on the page is skipped, nothing is shown when the meter is missing, and the
            // returned result is always success.
            IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_ASSET);

            if (tmpWMeter != null)
            {
                // Area Defaults
                EditBox ebArea = (EditBox)FindControl("EBEquipArea");
                if (ebArea != null)
                {
                    ebArea.Text = tmpWMeter.Area.Code;
                }

                EditBox ebSubArea = (EditBox)FindControl("EBEquipSubArea");
                if (ebSubArea != null)
                {
                    ebSubArea.Text = tmpWMeter.SubArea.Code;
                }

                EditBox ebDistrict = (EditBox)FindControl("EBEquipDistrict");
                if (ebDistrict != null)
                {
                    ebDistrict.Text = tmpWMeter.District.Code;
                }

                EditBox ebLocation = (EditBox)FindControl("EBEquipLocation");
                if (ebLocation != null)
                {
                    ebLocation.Text = tmpWMeter.Location.Code;
                }

                // Parcel Defaults
                EditBox ebMapNumber = (EditBox)FindControl("EBEquipMapNumber");
                if (ebMapNumber != null)
                {
                    ebMapNumber.Text = tmpWMeter.MapNumber;
                }

                EditBox ebParcel = (EditBox)FindControl("EBEquipParcel");
                if (ebParcel != null)
                {
                    ebParcel.Text = tmpWMeter.Parcel.ParcelID;
                }

                // Geographic Defaults
                EditBox ebXCoord = (EditBox)FindControl("EBEquipXCoord");
                if (ebXCoord != null)
                {
                    // Coordinates are shown as their ToString text, so a zero coordinate appears
                    // as 0 rather than blank.
                    ebXCoord.Text = tmpWMeter.XCoordinate.ToString();
                }

                EditBox ebYCoord = (EditBox)FindControl("EBEquipYCoord");
                if (ebYCoord != null)
                {
                    ebYCoord.Text = tmpWMeter.YCoordinate.ToString();
                }

                EditBox ebZCoord = (EditBox)FindControl("EBEquipZCoord");
                if (ebZCoord != null)
                {
                    ebZCoord.Text = tmpWMeter.ZCoordinate.ToString();
                }
            }

            return funcResult;
        }

        /// <summary>
        /// This method sets the configuration and makes the corresponding change container child calls.
        /// </summary>
        /// <returns>Result of the processing</returns>
        public Result OnChangeMeterType()
        {
            Result funcResult = Result.Success;

            // The meter must already be in the component list; otherwise a NULLComponent error is
            // returned and no register applet is loaded.
            IWaterMeter tmpMeter = (IWaterMeter)CompList.GetByID(m_ASSET);                     
            if (tmpMeter != null)
            {
				// UnitType is a READ_ONLY component.  The only way to set this value
				// is to specifically set its underlying data object.
				object tmpUnitTypeObj = GetControlValue("EBUnitType");
				// The control value is trimmed. A null control value stays null, so the two cases
				// below can be told apart.
				string tmpUnitTypeValue = (tmpUnitTypeObj != null) ? tmpUnitTypeObj.ToString().Trim() : null;
				if (tmpUnitTypeValue != null)
				{
					// A unit type that is present but blank falls back to LowSingle; any other
					// entered text leaves the current configuration as it is.
					if (tmpUnitTypeValue.Equals(string.Empty))
					{
						tmpMeter.UnitType.Configuration = MeterRegisterConfig.LowSingle;
					}
				}
				else if (tmpMeter.UnitType.Code.Equals(string.Empty)) // backward compatibility
				{
					// With no control value, LowSingle is applied only when the meter's own unit
					// type code is empty.
					tmpMeter.UnitType.Configuration = MeterRegisterConfig.LowSingle;
				}

                // Enum name of the configuration, e.g. LowSingle after the fallbacks above; it
                // drives both the display text and the choice of register applet below.
                string tmpConfigurationValue = tmpMeter.UnitType.Configuration.ToString();
                   
                // set Configuration value
                funcResult = SetConfigValue(tmpConfigurationValue);

                // Example: a blank EBUnitType gives LowSingle, which is not LowHigh, so the single
                // register applet is loaded into uccRegisters; only LowHigh loads the high/low
                // applet. Both receive the low and high register asset keys and false.
                if(funcResult.IsSuccess)
                {
                    //If the Configuration value is LowHigh then call WMTR_HighLowRegisterApplet
                    //else
                    //call WMTR_SingleRegisterApplet
                    if (tmpConfigurationValue.Equals(MeterRegisterConfig.LowHigh.ToString()))
                    {
                        funcResult += ChangeContainerChild("uccRegisters", null,
                            "Welririx.AssetManagement.Water.WMTR_HighLowRegisterApplet",
                            null, false, new object[] { tmpMeter.LowRegister.AssetKey, tmpMeter.HighRegister.AssetKey, false });
                    }
                    else
                    {
                        funcResult += ChangeContainerChild("uccRegisters", null,
                            "Welririx.AssetManagement.Water.WMTR_SingleRegisterApplet",
                            null, false, new object[] { tmpMeter.LowRegister.AssetKey, tmpMeter.HighRegister.AssetKey, false });
                    }
                }
            }
            else
            {
                funcResult += new Result(this, WaterMeterApplet.ResultCodesApplet.NULLComponent,
                    ResultSeverity.Error, "Unable to load Water Meter in OnChangeMeterType.");
            }

            return funcResult;
        }

        /// <summary>
        /// Translates a configuration enum name into its display text and sends a command that sets
        /// ebMeterConfiguration to it. The enumeration list is walked in order and the walk stops
        /// at the first item whose string form matches. With no match the control is set to the
        /// NullDefault string default. The returned result is that of adding the command.
        /// </summary>
        private Result SetConfigValue(string p_ConfigValue)
        {
            Result funcResult = Result.Success;
            
            string tmpConfigValue = NullDefault.StringDefault;
            EnumerationUtil tmpConfigList = ServerApplication.EnumerationsConfig.
                GetEnumerationUtil(typeof(MeterRegisterConfig));
            
            foreach (Enum tmpConfigItem in tmpConfigList)
            {
                if(p_ConfigValue.Equals(Converter.CastToString(tmpConfigItem)))
                {
                    tmpConfigValue = tmpConfigList.GetDisplayText(tmpConfigItem);
                    break;
                }
            }

            funcResult += this.Page.AddCommand
            ( new CmdSetControlValue("ebMeterConfiguration", tmpConfigValue));

            return funcResult;
        }

        /// <summary>
        /// Rule Method for OnMeterTypePopup event call
        /// </summary>
        /// <returns>Result of the event processing</returns>
        public Result OnMeterTypePopup()
        {
            Result funcResult = Result.Success;

            // parms[0] is true and parms[1] is the meter's current unit type code; both are handed
            // to MeterTypePopupApplet.
            object[] parms = new object[2];
            parms[0] = true;

            IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (tmpWMeter != null)
            {
                parms[1] = tmpWMeter.UnitType.Code;
            }
            else
            {
                funcResult += new Result(this, ResultCodesApplet.NULLComponent,
                    ResultSeverity.Error, "Water Meter object is NULL in OnMeterTypePopup.");
            }

            // The popup opens only when the meter was found; OnMeterTypePopupClosed is registered
            // as the callback that receives the selection.
            if (funcResult.IsSuccess)
            {
                funcResult += CallChildApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet",
                    new EventDelegate(OnMeterTypePopupClosed), parms);
            }

            return funcResult;
        }

        /// <summary>
        /// Rule Method for OnMeterTypePopup event return call
        /// </summary>
        /// <returns>Result of the event processing</returns>
        public Result OnMeterTypePopupClosed(params object[] p_Values)
        {
            Result funcResult = Result.Success;

            // An empty argument array leaves the unit type unchanged and returns success.
            if (p_Values.Length > 0)
            {
                IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                if (tmpWMeter != null)
                {
                    // The first argument is taken as the popup's GridState; a null state changes
                    // nothing.
                    GridState grdState = (GridState)p_Values[0];
                    if (grdState != null)
                    {
                        string tmpUnitTypeID = Converter.CastToString(grdState.SelectedKey);
                        
                        // Sets only the code; the configuration text and the register applet are
                        // not refreshed here, which is OnChangeMeterType's work.
                        tmpWMeter.UnitType.Code = tmpUnitTypeID;                        
                    }
                }
                else
                {
                    funcResult += new Result(this, ResultCodesApplet.NULLComponent,
                        ResultSeverity.Error, "Water Meter object is NULL in OnMeterTypePopupClosed.");
                }
            }

            return funcResult;
        }

        /// <summary>
        /// Set all default values associated with the Asset.  Called from InitialLoad.
        /// Also set the settings to be used in the CreateAssetTabbedView so it can be called 
        /// directly from the other applets.
        /// </summary>
        /// <returns>Result of function execution</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults run first; the meter and location components are added only if they
            // succeed.
            Result funcResult = base.SetDefaultValues();

            if (funcResult.IsSuccess)
            {
                IWaterMeter tmpMeter = (IWaterMeter)NewComponent(m_WATERMETERMoniker);
                if (tmpMeter != null)
                {
                    // The new meter is not auto-loaded and processes its collections recursively,
                    // the same flag FinishRule sets again before saving.
                    tmpMeter.AutoLoad = false;
                    tmpMeter.ProcessCollectionsRecursively = true;
                    // Stored under m_ASSET, the key every other method uses to reach the meter.
                    CompList.Add(tmpMeter, m_ASSET);
                }

                // Create local AssetLocation and add to componentlist
                IAssetLocation tmpAssetLoc = (IAssetLocation)NewComponent(m_ASSETLOCATIONMoniker);
                if (tmpAssetLoc != null)
                {
                    // Stored under the literal key AssetLocation, which the popup page loading,
                    // the position checks and UseAssetLocInfo all look up.
                    CompList.Add(tmpAssetLoc, "AssetLocation");
                }
            }

            return funcResult;
        }

        /// <summary>
        /// Load values and do any initial validation upon creating applet
        /// </summary>
        /// <returns>Result of the function execution</returns>
        protected override Result InitialLoad()
        {
            Result funcResult = Result.Success;

            // The title and the size unit-of-measure drop-down, loaded with the LENGTH category,
            // are set up for every page of this applet.
            SetViewTabTitle(GetLocalString("CreateAssetTitle"));
            funcResult += LoadUOMDropDownBox("ddbSizeUOM", "LENGTH");

            // On the first location popup, the asset location picked in PreSaveRule is reloaded
            // from the saved m_AssetLocationKey.
            if (Page.ViewPage == "AssetLocationPopup.aspx")
            {
                IAssetLocation tmpAssetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                if(tmpAssetLoc != null)
                {
                    tmpAssetLoc.AssetLocationKey = m_AssetLocationKey;
                    funcResult += tmpAssetLoc.LoadByKey();
                }
            }

            if (Page.ViewPage == "AssetLocationPopup2.aspx")
            {
                IAssetLocation tmpAssetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                if (tmpAssetLoc != null)
                {
                    tmpAssetLoc.AssetLocationKey = m_AssetLocationKey;
                    funcResult += tmpAssetLoc.LoadByKey();
                }

                // On this page LoadData also writes the meter's own location values into the
                // EBEquip boxes.
                funcResult = LoadData();
            }

            if (Page.ViewPage == "WaterMeterAdd.aspx")
            {
                // On the add page, the configuration text and the register child applet are set up
                // before display.
                OnChangeMeterType();
            }

            // Base initialization runs last, with this applet's asset type.
            funcResult += base.InitialLoad(m_AssetType);

            return funcResult;
        }

        /// <summary>
        /// Rule method for OnNext picture event.  Perform validation on mandatory fields.  If they pass then
        /// the CreateAsset is done and return to the home page path.
        /// </summary>
        /// <returns>Result of the Rule execution</returns>
        public override Result OnNextFromCreateAsset()
        {
            Result funcResult = Result.Success;

            // Work goes on only when the page controls validate and the child applets validate
            // with Information severity; otherwise the result of those checks is returned.
            if (ValidatePageControls())
            {
                funcResult = this.ValidateChildApplets();

                if (funcResult.IsSuccess && funcResult.Severity == ResultSeverity.Information)
                {
                    IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                    if (tmpWMeter != null)
                    {
                        // A duplicate unit ID shows IDExists on EBUnitID and returns success
                        // without creating the asset.
                        if (DoesUnitIDExist(tmpWMeter.ID))
                        {
                            funcResult = Result.Success;

                            string tmpMessage = "IDExists";
                            funcResult += this.LoadLocalString(ref tmpMessage, "IDExists");
                            SetValidationMessage("EBUnitID", tmpMessage);
                        }
                        else
                        {
                            bool formSuccess = true;

                            // Check that the Position is valid (if any exists)
                            IAssetLocation tmpLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                            // The asset location for the meter's address and this asset type gives
                            // the highest position allowed at that address.
                            tmpLocation.Address.AddressKey = tmpWMeter.Address.AddressKey;
                            tmpLocation.AssetType.AssetType = m_AssetType;

                            funcResult = tmpLocation.Load();

                            // Check the total number of positions are defined for this address
                            if (funcResult.IsNoDataFound)
                            {
                                // With no asset location for the address, any positive position is
                                // rejected as exceeding the maximum, and zero or less is accepted.
                                if (tmpWMeter.Position > 0)
                                {
                                    formSuccess = false;

                                    string tmpMessage = "PositionExceedsMax";
                                    funcResult += this.LoadLocalString(ref tmpMessage, "PositionExceedsMax");
                                    SetValidationMessage("EBPosition", tmpMessage);
                                }
                            }
                            else
                            {
                                if (tmpWMeter.Position > 0)
                                {
                                    // Example: with a location Position of 3, a meter position of
                                    // 4 fails with PositionExceedsMax, 2 goes on to the occupancy
                                    // query, and 0 fails with PositionNotValid.
                                    if (tmpWMeter.Position > tmpLocation.Position)
                                    {
                                        formSuccess = false;

                                        string tmpMessage = "PositionExceedsMax";
                                        funcResult += this.LoadLocalString(ref tmpMessage, "PositionExceedsMax");
                                        SetValidationMessage("EBPosition", tmpMessage);
                                    }
                                    else
                                    {
                                        IWaterMeter tmpWaterMeter = (IWaterMeter)NewComponent(m_WATERMETERMoniker);

                                        // Queries for any water meter already at the same position
                                        // and address, selecting only the WaterMeter field.
                                        DBOperativeCollection tmpCriteria = new DBOperativeCollection();
                                        DBOperativeCollection tmpFieldsToSelect = new DBOperativeCollection();
                                        tmpFieldsToSelect.Add(new IDOperativeByCommonID("AssetManagement.Water", m_WATERMETER));

                                        tmpCriteria.Add(new IDOperativeByCommonID("AssetManagement.Water",
                                            "WaterMeter.Position", ComparisonOperator.Equals, tmpWMeter.Position));
                                        tmpCriteria.Add(new IDOperativeByCommonID("AssetManagement.Water",
                                            "WaterMeter.Address", ComparisonOperator.Equals, tmpWMeter.Address.AddressKey));

                                        funcResult = tmpWaterMeter.Load(tmpFieldsToSelect, tmpCriteria);
                                        // Any result other than no-data-found marks the position
                                        // as occupied.
                                        if (!funcResult.IsNoDataFound)
                                        {
                                            formSuccess = false;

                                            string tmpMessage = "PositionIsOccupied";
                                            funcResult += this.LoadLocalString(ref tmpMessage, "PositionIsOccupied");
                                            SetValidationMessage("EBPosition", tmpMessage);
                                        }
                                    }
                                }
                                else
                                {
                                    formSuccess = false;

                                    string tmpMessage = "PositionNotValid";
                                    funcResult += this.LoadLocalString(ref tmpMessage, "PositionNotValid");
                                    // Unlike the other position messages, this one targets the
                                    // decorated control name.
                                    SetValidationMessage(GetDecoratedName("EBPosition"), tmpMessage);
                                }
                            }

                            // The base create step runs only when no position check failed;
                            // otherwise the validation messages stay on the page.
                            if (formSuccess)
                            {
                                funcResult = base.OnNextFromCreateAsset();
                            }
                        }
                    }
                }
            }

            return funcResult;
        }

        /// <summary>
        /// Runs the same page and child validation as FinishRule. It then uses the asset location
        /// for the meter's address to decide whether to ask the user about location data before
        /// FinishRule saves. For an address key of 1 or less, no location is consulted and location
        /// data is turned off.
        /// </summary>
        public Result PreSaveRule()
        {
            Result funcResult = Result.Success;

            // Validate that all mandatory fields are set
            if (ValidatePageControls())
            {
                funcResult = this.ValidateChildApplets();

                if (funcResult.IsSuccess && funcResult.Severity == ResultSeverity.Information)
                {
                    IWaterMeter tmpMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                    if (tmpMeter != null)
                    {
                        if (tmpMeter.Address.AddressKey > 1)
                        {
                            IAssetLocation tmpAssetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                            tmpAssetLoc.Address.AddressKey = tmpMeter.Address.AddressKey;
                            tmpAssetLoc.AssetType.AssetType = m_AssetType;

                            // When a location is found, its key is kept so InitialLoad can reload
                            // it on the popup page.
                            funcResult = tmpAssetLoc.Load();
                            if (!funcResult.IsNoDataFound)
                            {
                                m_AssetLocationKey = tmpAssetLoc.AssetLocationKey;
                            }

                            // A location with no positive Position means no popup, and FinishRule
                            // runs directly.
                            if (tmpAssetLoc.Position > 0)
                            {
                                // The meter has no location values of its own, so the first popup
                                // offers to take the location's values.
                                if (tmpMeter.Area.Code == "" && tmpMeter.SubArea.Code == "" &&
                                    tmpMeter.District.Code == "" && tmpMeter.Location.Code == "" &&
                                    tmpMeter.MapNumber == "" && tmpMeter.Parcel.ParcelID == "" &&
                                    tmpMeter.XCoordinate == 0 && tmpMeter.YCoordinate == 0 &&
                                    tmpMeter.ZCoordinate == 0)
                                {
                                    funcResult = OpenModalWindow(PagePath + @"/../AssetManagementApplet/AssetLocationPopup.aspx", 600, 516, "Asset Location Information");
                                }
                                else if (tmpMeter.Area.Code == tmpAssetLoc.Area &&
                                    tmpMeter.SubArea.Code == tmpAssetLoc.SubArea &&
                                    tmpMeter.District.Code == tmpAssetLoc.District &&
                                    tmpMeter.Location.Code == tmpAssetLoc.Location &&
                                    tmpMeter.MapNumber == tmpAssetLoc.MapNumber &&
                                    tmpMeter.Parcel.ParcelID == tmpAssetLoc.Parcel.ParcelID &&
                                    tmpMeter.XCoordinate == tmpAssetLoc.XCoordinate &&
                                    tmpMeter.YCoordinate == tmpAssetLoc.YCoordinate &&
                                    tmpMeter.ZCoordinate == tmpAssetLoc.ZCoordinate)
                                {
                                    // The meter's values equal the location's in every field, so
                                    // there is nothing to choose and FinishRule runs.
                                    funcResult = FinishRule();
                                }
                                else
                                {
                                    // The values differ in at least one field, so the second popup
                                    // offers to fill blanks, overwrite or skip.
                                    funcResult = OpenModalWindow(PagePath + @"/../AssetManagementApplet/AssetLocationPopup2.aspx", 530, 561, "Asset Location Information");
                                }
                            }
                            else
                            {
                                funcResult = FinishRule();
                            }
                        
                        }
                        else
                        {
                            m_UseAssetLocInfo = false;

                            funcResult = FinishRule();
                        }
                    }
                }
            }

            return funcResult;
        }

        /// <summary>
        /// Rule method for OnAddressPopupClosed.
        /// </summary>
        /// <param name="addrKeys">Array of parameters passed in from address popup</param>
        /// <returns>Result of the rule processing</returns>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result funcResult = Result.Success;
            bool isRequired = false;

            // m_WATERMETER is the same key as m_ASSET, so this is the meter from the component
            // list.
            IWaterMeter tmpWMeter = (IWaterMeter)CompList.GetByID(m_WATERMETER);
            tmpWMeter.AssetType.AssetType = m_AssetType;
            
            // The first popup argument is taken as the selected address key.
            int tmpAddrKey = (int) addrKeys[0];

            IAddress tmpAddr = (IAddress)ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
            tmpAddr.AddressKey = tmpAddrKey;

            funcResult += tmpAddr.LoadByKey();
            if (funcResult.IsSuccess)
	        {
                // The meter decides from the loaded address whether a position is required, and
                // the EBPosition Required attribute is set to match. A failed address load leaves
                // the attribute unchanged.
                funcResult += tmpWMeter.IsPositionRequired(tmpAddr, ref isRequired);
                if (funcResult.IsSuccess)
                {
                    this.Page.AddCommand( new CmdSetControlAttribute
                    ( "EBPosition", "Required", isRequired));
            	}
        	}
            
            return funcResult;
        }

        /// <summary>
        /// Rule method for "Finish" event. Perform validation on mandatory fields before
        /// allowing record to be saved and before navigating back to the MobileHomePage.aspx
        /// </summary>
        public Result FinishRule()
        {
            Result funcResult = Result.Success;

            // Any exception in the save path is shown in an error box, and the result built so far
            // is returned.
            try
            {
                // Validate that all mandatory fields are set
                if (ValidatePageControls())
                {
                    funcResult = this.ValidateChildApplets();

                    if (funcResult.IsSuccess && funcResult.Severity == ResultSeverity.Information)
                    {
                        IWaterMeter tmpMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                        if (tmpMeter != null)
                        {
                            // Set again so that AddAsset processes the meter's collections
                            // recursively.
                            tmpMeter.ProcessCollectionsRecursively = true;

                            // The unit ID is checked again because this rule is reached straight
                            // from PreSaveRule and the popups. A duplicate shows a message box and
                            // stops without saving.
                            if (DoesUnitIDExist(tmpMeter.ID))
                            {
                                funcResult = Result.Success;

                                string tmpMessage = "IDExists";
                                funcResult += this.LoadLocalString(ref tmpMessage, "IDExists");
                                OpenMessageBox(tmpMessage);
                            }
                            else
                            {
                                // Use the Address lookup values to override the default values
                                if (m_UseAssetLocInfo)
                                {
                                    // Popup choices are applied to the meter before it is added.
                                    UseAssetLocInfo();
                                }

                                funcResult += tmpMeter.AddAsset();

                                if (funcResult.IsSuccess)
                                {
                                    // Associated assets are updated with the key AddAsset gave the
                                    // new meter.
                                    funcResult += base.UpdateAssocAssets(tmpMeter.AssetKey);

                                    if (funcResult.IsSuccess)
                                    {
                                        if (!this.IsNewWindow)
                                        {
                                            this.ReturnToHomePage();
                                        }

                                        if (_IsModalWindow)
                                        {
                                            // In a modal window, the view closes and returns true,
                                            // the new asset key and the unit ID.
                                            funcResult += CloseModalView(true, tmpMeter.AssetKey, tmpMeter.ID);
                                        }
                                        else
                                        {
                                            int tmparg0Val = tmpMeter.AssetKey;
                                            string tmparg1Val = tmpMeter.ID;
                                            string tmpDisplayMsg = "SuccessAdded";
                                            funcResult += this.LoadLocalString(ref tmpDisplayMsg, "SuccessAdded");

                                            // Outside a modal window, the status applet is opened
                                            // with the new key, the localized SuccessAdded text,
                                            // the unit ID, and the info viewer applet with the key
                                            // again.
                                            this.CallChildApplet(
                                                "Welririx.AssetManagement.AssetManagementStatusApplet",
                                                null,
                                                true, tmparg0Val, tmpDisplayMsg, tmparg1Val,
                                                "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", tmparg0Val);

                                            this.IsClean = true;
                                        }
                                    }
                                }
                                else if (funcResult.HasFailed) // Validation of Position in CreateAsset
                                {
                                    string tmpMessage = NullDefault.StringDefault;
                                    string tmpLocalMessage = NullDefault.StringDefault;

                                    // Failure codes from AddAsset map to the same position message
                                    // IDs OnNextFromCreateAsset uses, plus NoPositionFound.
                                    switch (funcResult.Code)
                                    {
                                        case 4610003:
                                            tmpMessage = "NoPositionFound";
                                            break;
                                        case 4610004:
                                            tmpMessage = "PositionExceedsMax";
                                            break;
                                        case 4610005:
                                            tmpMessage = "PositionIsOccupied";
                                            break;
                                        case 4610006:
                                            tmpMessage = "PositionNotValid";
                                            break;
                                    }

                                    // For a recognised code, the result becomes that of loading
                                    // the message, and the message is set on EBPosition; any other
                                    // failure code is returned as is.
                                    if (tmpMessage != NullDefault.StringDefault)
                                    {
                                        funcResult = this.LoadLocalString(ref tmpLocalMessage, tmpMessage);
                                        this.Page.AddCommand(new CmdSetValidationMsg("EBPosition", tmpLocalMessage));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                this.OpenErrorBox(e);
            }

            return funcResult;
        }

        /// <summary>
        /// Restore any values saved in the SessionData
        /// </summary>
        protected override Result RetrieveStateSettings()
        {
            Result funcResult = base.RetrieveStateSettings();

            // The casts expect the three values saved by SaveStateSettings under these same keys.
            m_AssetLocationKey = (int)this.GetStateValue("_AssetLocKey");
            m_UseAssetLocInfo = (bool)this.GetStateValue("_UseAssetLocInfo");
            m_UseOnlyAssetLocInfo = (bool)this.GetStateValue("_UseOnlyAssetLocInfo");
            
            return funcResult;
        }

        /// <summary>
        /// Update any settings in the SessionData
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);

            // These keys must match the ones read in RetrieveStateSettings and cleared in
            // CleanUpStateSettings.
            this.SaveStateValue("_AssetLocKey", m_AssetLocationKey);
            this.SaveStateValue("_UseAssetLocInfo", m_UseAssetLocInfo);
            this.SaveStateValue("_UseOnlyAssetLocInfo", m_UseOnlyAssetLocInfo);
        }

        /// <summary>
        /// remove any values saved by this applet in the SessionData
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            this.ClearStateValue("_AssetLocKey");
            this.ClearStateValue("_UseAssetLocInfo");
            this.ClearStateValue("_UseOnlyAssetLocInfo");
        }

        /// <summary>
        /// Private method to replace values in Asset with Address Lookup values.
        /// </summary>
        private void UseAssetLocInfo()
        {
            // Does nothing unless both the asset location and the meter are in the component list.
            IAssetLocation tmpAssetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
            if (tmpAssetLoc != null)
            {
                IWaterMeter tmpMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                if (tmpMeter != null)
                {
                    if (m_UseOnlyAssetLocInfo)
                    {
                        // replace any existing assetLocation values with the supplied ones                      
                        tmpMeter.Area.Code = tmpAssetLoc.Area;
                        tmpMeter.SubArea.Code = tmpAssetLoc.SubArea;
                        tmpMeter.District.Code = tmpAssetLoc.District;
                        tmpMeter.Location.Code = tmpAssetLoc.Location;
                        tmpMeter.MapNumber = tmpAssetLoc.MapNumber;
                        // The parcel is cleared and then given only the location's parcel key.
                        tmpMeter.Parcel.Clear();
                        tmpMeter.Parcel.ParcelKey = tmpAssetLoc.Parcel.ParcelKey;
                        tmpMeter.XCoordinate = tmpAssetLoc.XCoordinate;
                        tmpMeter.YCoordinate = tmpAssetLoc.YCoordinate;
                        tmpMeter.ZCoordinate = tmpAssetLoc.ZCoordinate;
                    }
                    else
                    {
                        // replace the default area info if the default value has NULL,
                        // as they should default from Address
                        if (tmpMeter.Area.Code == "")
                        {
                            tmpMeter.Area.Code = tmpAssetLoc.Area;
                        }

                        if (tmpMeter.SubArea.Code == "")
                        {
                            tmpMeter.SubArea.Code = tmpAssetLoc.SubArea;
                        }

                        if (tmpMeter.District.Code == "")
                        {
                            tmpMeter.District.Code = tmpAssetLoc.District;
                        }

                        if (tmpMeter.Location.Code == "")
                        {
                            tmpMeter.Location.Code = tmpAssetLoc.Location;
                        }

                        if (tmpMeter.MapNumber == "")
                        {
                            tmpMeter.MapNumber = tmpAssetLoc.MapNumber;
                        }

                        // The parcel is judged empty by its ID but filled by its key.
                        if (tmpMeter.Parcel.ParcelID == "")
                        {
                            tmpMeter.Parcel.ParcelKey = tmpAssetLoc.Parcel.ParcelKey;
                        }

                        // Example: a meter with XCoordinate 0 and YCoordinate 15 takes the
                        // location's X but keeps Y at 15.
                        if (tmpMeter.XCoordinate == 0)
                        {
                            tmpMeter.XCoordinate = tmpAssetLoc.XCoordinate;
                        }

                        if (tmpMeter.YCoordinate == 0)
                        {
                            tmpMeter.YCoordinate = tmpAssetLoc.YCoordinate;
                        }

                        if (tmpMeter.ZCoordinate == 0)
                        {
                            tmpMeter.ZCoordinate = tmpAssetLoc.ZCoordinate;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
