/*
 * Runs a web wizard that creates a water valve asset and reconciles its location fields with the
 * asset location stored for its address. SetDefaultValues registers a valve and an asset location
 * in CompList, and later methods fetch them by key. OnNextFromCreateAsset checks the unit ID and
 * position. PreSaveRule either calls FinishRule directly or opens one of two modal popups, whose
 * buttons set the two location flags and close back into FinishRule. The location key and both
 * flags are kept in state so they survive the popup round trip, and FinishRule may copy location
 * data onto the valve before adding it.
 */
namespace Welririx.AssetManagement.Water
{
    using System;
    using System.Web;
    using System.Web.UI;
    using Welririx.AssetManagement.Water;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Property;
    using Welririx.UI.Web;
    using Welririx.UI.Web.Controls;
    using Welririx.UI.Web.Events;

    public class WaterValveApplet : AssetManagementApplet
    {
        /// <summary>
        /// Key of the valve in CompList; m_ASSET returns this same string, so GetByID(m_ASSET) and
        /// GetByID(m_WATERVALVE) reach one component.
        /// </summary>
        private const string m_WATERVALVE = "WaterValve";
        /// <summary>
        /// Monikers passed to NewComponent or ServerApplication.NewComponent to create components
        /// of each kind.
        /// </summary>
        private const string m_WATERVALVEMoniker = "Welririx.AssetManagement.Water.WaterValve";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
        private const string m_ADDRESSMoniker = "Welririx.Property.Address";

        private const int m_AssetType = 46;
        /// <summary>
        /// Key of the asset location found by PreSaveRule; saved in state so that InitialLoad on
        /// the popup pages can reload that location by key.
        /// </summary>
        private int m_AssetLocationKey = 0;
        /// <summary>
        /// When true, FinishRule copies asset location data onto the valve through UseAssetLocInfo
        /// before adding it.
        /// </summary>
        private bool m_UseAssetLocInfo;
        /// <summary>
        /// Picks the copy mode in UseAssetLocInfo: true overwrites every location field, false
        /// fills only fields left empty or zero.
        /// </summary>
        private bool m_UseOnlyAssetLocInfo;

        protected override string m_ASSET
        {
            get
            {
                return WaterValveApplet.m_WATERVALVE;
            }
        }

        public override string CreatePageURL
        {
            get
            {
                return base.PagePath + "/WaterValve/CreateWaterValveAsset.aspx";
            }
        }

        public override string AddPageURL
        {
            get
            {
                return base.PagePath + "/WaterValve/WaterValveAdd.aspx";
            }
        }

        /// <summary>
        /// Loads a fresh valve by ID and reports true unless the load says no data was found, so
        /// any other load result also counts as an existing ID.
        /// </summary>
        protected bool DoesUnitIDExist(string UnitID)
        {
            Result success = Result.Success;
            IWaterValve asset = (IWaterValve)base.NewComponent(m_WATERVALVEMoniker);
            asset.ID = UnitID;
            success = asset.LoadByID();
            return !success.IsNoDataFound;
        }

        /// <summary>
        /// "No" on the first popup leaves both flags at their current values and carries on with
        /// FinishRule.
        /// </summary>
        public Result OnAssetLocationPopupNo()
        {
            return base.CloseModalView("FinishRule", new object[0]);
        }

        /// <summary>
        /// "Yes" on the first popup makes FinishRule replace all of the valve's location fields
        /// with the asset location's values.
        /// </summary>
        public Result OnAssetLocationPopupYes()
        {
            this.m_UseAssetLocInfo = true;
            this.m_UseOnlyAssetLocInfo = true;
            return base.CloseModalView("FinishRule", new object[0]);
        }

        /// <summary>
        /// Closes the modal view with false and names no rule, so FinishRule is not run, unlike
        /// every popup button.
        /// </summary>
        public override Result DefaultCancelRule()
        {
            return base.CloseModalView(false, new object[0]);
        }

        /// <summary>
        /// First button on the second popup fills only the valve's blank location fields from the
        /// asset location.
        /// </summary>
        public Result OnAssetLocationPopup2Button1()
        {
            this.m_UseAssetLocInfo = true;
            this.m_UseOnlyAssetLocInfo = false;
            return base.CloseModalView("FinishRule", new object[0]);
        }

        /// <summary>
        /// Second button overwrites every location field, the same as "Yes" on the first popup.
        /// </summary>
        public Result OnAssetLocationPopup2Button2()
        {
            this.m_UseAssetLocInfo = true;
            this.m_UseOnlyAssetLocInfo = true;
            return base.CloseModalView("FinishRule", new object[0]);
        }

        /// <summary>
        /// Third button skips the asset location and leaves m_UseOnlyAssetLocInfo unchanged, which
        /// has no effect because UseAssetLocInfo is then never called.
        /// </summary>
        public Result OnAssetLocationPopup2Button3()
        {
            this.m_UseAssetLocInfo = false;
            return base.CloseModalView("FinishRule", new object[0]);
        }

        /// <summary>
        /// Copies the valve's area, subarea, district, location, map number, parcel ID and X/Y/Z
        /// coordinates into matching edit boxes. It always returns Success, and does nothing if no
        /// valve is registered.
        /// </summary>
        private Result LoadData()
        {
            Result success = Result.Success;
            IWaterValve asset = (IWaterValve)base.CompList.GetByID(m_WATERVALVE);
            if (asset != null)
            {
                // Each box is looked up on the current page and written only if it exists, so
                // pages that lack some of these controls are skipped for those fields.
                Welririx.UI.Web.Controls.EditBox control = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipArea");
                if (control != null)
                {
                    control.Text = asset.Area.Code;
                }
                Welririx.UI.Web.Controls.EditBox box2 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipSubArea");
                if (box2 != null)
                {
                    box2.Text = asset.SubArea.Code;
                }
                Welririx.UI.Web.Controls.EditBox box3 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipDistrict");
                if (box3 != null)
                {
                    box3.Text = asset.District.Code;
                }
                Welririx.UI.Web.Controls.EditBox box4 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipLocation");
                if (box4 != null)
                {
                    box4.Text = asset.Location.Code;
                }
                Welririx.UI.Web.Controls.EditBox box5 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipMapNumber");
                if (box5 != null)
                {
                    box5.Text = asset.MapNumber;
                }
                Welririx.UI.Web.Controls.EditBox box6 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipParcel");
                if (box6 != null)
                {
                    box6.Text = asset.Parcel.ParcelID;
                }
                Welririx.UI.Web.Controls.EditBox box7 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipXCoord");
                if (box7 != null)
                {
                    box7.Text = asset.XCoordinate.ToString();
                }
                Welririx.UI.Web.Controls.EditBox box8 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipYCoord");
                if (box8 != null)
                {
                    box8.Text = asset.YCoordinate.ToString();
                }
                Welririx.UI.Web.Controls.EditBox box9 = (Welririx.UI.Web.Controls.EditBox)FindControl("EBEquipZCoord");
                if (box9 != null)
                {
                    box9.Text = asset.ZCoordinate.ToString();
                }
            }
            return success;
        }

        /// <summary>
        /// Runs the base defaults first, and registers components only if that succeeded.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            if (result.IsSuccess)
            {
                // The new valve is added with recursive collection processing on and AutoLoad off,
                // under the m_ASSET key that the other methods read.
                IWaterValve component = (IWaterValve)base.NewComponent(m_WATERVALVEMoniker);
                if (component != null)
                {
                    component.ProcessCollectionsRecursively = true;
                    component.AutoLoad = false;
                    base.CompList.Add(component, m_ASSET);
                }
                // The asset location is registered under "AssetLocation". PreSaveRule,
                // OnNextFromCreateAsset, InitialLoad and UseAssetLocInfo all fetch it by that key.
                IAssetLocation location = (IAssetLocation)base.NewComponent(m_ASSETLOCATIONMoniker);
                if (location != null)
                {
                    base.CompList.Add(location, "AssetLocation");
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the tab title and runs the base load, then fills the UOM drop-downs: LENGTH for
        /// elevation, size and operator depth, and TIME for expected life and MTBF.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            base.SetViewTabTitle(base.GetLocalString("CreateAssetTitle"));
            // 0x2e is 46, the same value as m_AssetType.
            result = base.InitialLoad(0x2e);
            if (result.IsSuccess)
            {
                result += base.LoadUOMDropDownBox("ddbElevationUOM", "LENGTH");
                result += base.LoadUOMDropDownBox("ddbSizeUOM", "LENGTH");
                result += base.LoadUOMDropDownBox("ddbOperatorDepthUOM", "LENGTH");
                result += base.LoadUOMDropDownBox("ddbExpLifeUOM", "TIME");
                result += base.LoadUOMDropDownBox("ddbMtbfUOM", "TIME");
            }
            // On the first popup, the location is reloaded from the key kept in state by
            // PreSaveRule, because it has to be loaded again in this request.
            if (base.Page.ViewPage == "AssetLocationPopup.aspx")
            {
                IAssetLocation location = (IAssetLocation)base.CompList.GetByID("AssetLocation");
                if (location != null)
                {
                    location.AssetLocationKey = this.m_AssetLocationKey;
                    result += location.LoadByKey();
                }
            }
            // On the second popup, the location is reloaded the same way, and the valve's current
            // values are then written into the edit boxes.
            if (base.Page.ViewPage == "AssetLocationPopup2.aspx")
            {
                IAssetLocation location2 = (IAssetLocation)base.CompList.GetByID("AssetLocation");
                if (location2 != null)
                {
                    location2.AssetLocationKey = this.m_AssetLocationKey;
                    result += location2.LoadByKey();
                }
                // Assigns rather than adds, so the result from the location reload here is
                // replaced by LoadData's Success.
                result = this.LoadData();
            }
            return result;
        }

        /// <summary>
        /// Checks the entered unit ID and position before advancing the wizard. It calls the base
        /// step only if no check set a validation message.
        /// </summary>
        public override Result OnNextFromCreateAsset()
        {
            Result result = Result.Success;
            if (base.ValidatePageControls())
            {
                result = base.ValidateChildApplets();
                // Work goes on only when the child-applet result both reports success and carries
                // Invalid severity.
                if (result.IsSuccess && (result.Severity == ResultSeverity.Invalid))
                {
                    IWaterValve valve = (IWaterValve)base.CompList.GetByID(m_WATERVALVE);
                    if (valve != null)
                    {
                        string validationMsg;
                        // A duplicate ID puts the "IDExists" message on EBUnitID and returns a
                        // Success result, so the wizard stays on the page without reporting a
                        // failure.
                        if (this.DoesUnitIDExist(valve.ID))
                        {
                            result = Result.Success;
                            validationMsg = "IDExists";
                            result += base.LoadLocalString(ref validationMsg, "IDExists", new string[0]);
                            base.SetValidationMessage("EBUnitID", validationMsg);
                            return result;
                        }
                        bool flag = true;
                        IAssetLocation component = (IAssetLocation)base.CompList.GetByID("AssetLocation");
                        // The location is looked up by the valve's address key together with asset
                        // type 46.
                        component.Address.AddressKey = valve.Address.AddressKey;
                        component.AssetType.AssetType = 0x2e;
                        result = component.Load();
                        // With no location for the address, any positive position is rejected as
                        // exceeding the maximum. A position of zero or less passes.
                        if (result.IsNoDataFound)
                        {
                            if (valve.Position > 0)
                            {
                                flag = false;
                                validationMsg = "PositionExceedsMax";
                                result += base.LoadLocalString(ref validationMsg, "PositionExceedsMax", new string[0]);
                                base.SetValidationMessage("EBPosition", validationMsg);
                            }
                        }
                        else if (valve.Position > 0)
                        {
                            // The location's Position acts as the upper bound. For example, with a
                            // bound of 4, a position of 5 is rejected, while 3 goes on to the
                            // occupancy check.
                            if (valve.Position > component.Position)
                            {
                                flag = false;
                                validationMsg = "PositionExceedsMax";
                                result += base.LoadLocalString(ref validationMsg, "PositionExceedsMax", new string[0]);
                                base.SetValidationMessage("EBPosition", validationMsg);
                            }
                            else
                            {
                                // Queries for a valve that already has this same position and
                                // address. Any row found marks the position as occupied.
                                IWaterValve valve2 = (IWaterValve)base.NewComponent(m_WATERVALVEMoniker);
                                DBOperativeCollection criteria = new DBOperativeCollection();
                                DBOperativeCollection fieldsToSelect = new DBOperativeCollection();
                                fieldsToSelect.Add(new IDOperativeByCommonID("AssetManagement.Water", m_WATERVALVE));
                                criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterValve.Position", ComparisonOperator.Equal, valve.Position));
                                criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterValve.Address", ComparisonOperator.Equal, valve.Address.AddressKey));
                                result = valve2.Load(fieldsToSelect, criteria);
                                if (!result.IsNoDataFound)
                                {
                                    flag = false;
                                    validationMsg = "PositionIsOccupied";
                                    result += base.LoadLocalString(ref validationMsg, "PositionIsOccupied", new string[0]);
                                    base.SetValidationMessage("EBPosition", validationMsg);
                                }
                            }
                        }
                        else
                        {
                            // Reached only when a location exists and the valve's position is zero
                            // or below.
                            flag = false;
                            validationMsg = "PositionNotValid";
                            result += base.LoadLocalString(ref validationMsg, "PositionNotValid", new string[0]);
                            // Unlike the other position messages, this one targets the decorated
                            // control name.
                            base.SetValidationMessage(base.GetDecoratedName("EBPosition"), validationMsg);
                        }
                        if (flag)
                        {
                            result = base.OnNextFromCreateAsset();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the page, then decides how the valve's location fields relate to the stored
        /// asset location. It either finishes at once or opens a popup whose buttons later call
        /// FinishRule.
        /// </summary>
        public Result PreSaveRule()
        {
            Result result = Result.Success;
            if (base.ValidatePageControls())
            {
                result = base.ValidateChildApplets();
                if (result.IsSuccess && (result.Severity == ResultSeverity.Invalid))
                {
                    IWaterValve asset = (IWaterValve)base.CompList.GetByID(m_WATERVALVE);
                    if (asset != null)
                    {
                        // Address keys of 1 or less skip the lookup entirely. The flag is then
                        // cleared, so FinishRule copies nothing.
                        if (asset.Address.AddressKey > 1)
                        {
                            IAssetLocation location = (IAssetLocation)base.CompList.GetByID("AssetLocation");
                            location.Address.AddressKey = asset.Address.AddressKey;
                            location.AssetType.AssetType = 0x2e;
                            result = location.Load();
                            // The key is recorded only when a location row was found, because the
                            // popup pages reload the location with it.
                            if (!result.IsNoDataFound)
                            {
                                this.m_AssetLocationKey = location.AssetLocationKey;
                            }
                            // A location Position of zero or less means no popup and a direct
                            // finish.
                            if (location.Position > 0)
                            {
                                // The valve has no location data of its own: empty codes, map
                                // number and parcel ID, and all three coordinates at 0.0. So the
                                // yes/no popup asks whether to take the location's values.
                                if (((((((asset.Area.Code == "") && (asset.SubArea.Code == "")) && ((asset.District.Code == "") && (asset.Location.Code == ""))) && ((asset.MapNumber == "") && (asset.Parcel.ParcelID == ""))) && (asset.XCoordinate == 0.0)) && (asset.YCoordinate == 0.0)) && (asset.ZCoordinate == 0.0))
                                {
                                    result = base.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationPopup.aspx", 600, 0x204, "Asset Location Information");
                                }
                                else if (((((((asset.Area.Code == location.Area) && (asset.SubArea.Code == location.SubArea)) && ((asset.District.Code == location.District) && (asset.Location.Code == location.Location))) && ((asset.MapNumber == location.MapNumber) && (asset.Parcel.ParcelID == location.Parcel.ParcelID))) && (asset.XCoordinate == location.XCoordinate)) && (asset.YCoordinate == location.YCoordinate)) && (asset.ZCoordinate == location.ZCoordinate))
                                {
                                    // The valve already matches the location in every field, so
                                    // there is nothing to ask.
                                    result = this.FinishRule();
                                }
                                else
                                {
                                    // The valve's values differ from the location's, so the
                                    // three-way popup offers fill-blanks, overwrite or ignore.
                                    result = base.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationPopup2.aspx", 530, 0x231, "Asset Location Information");
                                }
                            }
                            else
                            {
                                result = this.FinishRule();
                            }
                        }
                        else
                        {
                            this.m_UseAssetLocInfo = false;
                            result = this.FinishRule();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Handles the address popup's close: reloads the chosen address and asks the valve whether
        /// a position is required there. It then sets EBPosition's Required attribute on the client
        /// to match.
        /// </summary>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result result = Result.Success;
            bool required = false;
            IWaterValve valve = (IWaterValve)base.CompList.GetByID(m_WATERVALVE);
            valve.AssetType.AssetType = 0x2e;
            // addrKeys[0] must be a boxed int address key, because the unboxing cast throws for
            // any other type.
            int addressKey = (int)addrKeys[0];
            IAddress component = (IAddress)ServerApplication.NewComponent(m_ADDRESSMoniker, base.CurrentUser);
            component.AddressKey = addressKey;
            result += component.LoadByKey();
            if (result.IsSuccess)
            {
                result += valve.IsPositionRequired(component, ref required);
                if (result.IsSuccess)
                {
                    base.Page.AddCommand(new CmdSetControlAttribute("EBPosition", "Required", required));
                }
            }
            return result;
        }

        /// <summary>
        /// Revalidates and adds the valve, then opens the status applet on success or maps known
        /// position failure codes to a message on EBPosition. Any exception is shown in an error
        /// box, and the result gathered so far is returned.
        /// </summary>
        public Result FinishRule()
        {
            Result result = Result.Success;
            try
            {
                if (base.ValidatePageControls())
                {
                    result = base.ValidateChildApplets();
                    if (result.IsSuccess && (result.Severity == ResultSeverity.Invalid))
                    {
                        string code;
                        IWaterValve asset = (IWaterValve)base.CompList.GetByID(m_ASSET);
                        if (asset != null)
                        {
                            asset.ProcessCollectionsRecursively = true;
                            // The ID is checked again because time may have passed since
                            // OnNextFromCreateAsset. A duplicate shows a message box and returns
                            // Success without adding.
                            if (this.DoesUnitIDExist(asset.ID))
                            {
                                result = Result.Success;
                                code = "IDExists";
                                result += base.LoadLocalString(ref code, "IDExists", new string[0]);
                                base.OpenMessageBox(code);
                                return result;
                            }
                            // The location data has to be applied before AddAsset so that the
                            // saved valve carries the merged fields.
                            if (this.m_UseAssetLocInfo)
                            {
                                this.UseAssetLocInfo();
                            }
                            result += asset.AddAsset();
                            if (result.IsSuccess)
                            {
                                // Associated assets are updated only after the valve has a key
                                // from AddAsset.
                                result += base.UpdateAssocAssets(asset.AssetKey);
                                if (result.IsSuccess)
                                {
                                    // When not in a new window, the page returns home before the
                                    // status applet is called.
                                    if (!this.IsNewWindow)
                                    {
                                        base.ReturnToHomePage();
                                    }
                                    int assetKey = asset.AssetKey;
                                    string id = asset.ID;
                                    string validationMsg = "SuccessAdded";
                                    result += base.LoadLocalString(ref validationMsg, "SuccessAdded", new string[0]);
                                    // Passes the new asset key, the success text and the unit ID
                                    // to the status applet. It also passes the info viewer
                                    // applet's name and the key again.
                                    base.CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, new object[] { true, assetKey, validationMsg, id, "Welririx.AssetManagement.Water.WaterValveInfoViewerApplet", assetKey });
                                    // Marks the applet clean once the add has been completed.
                                    this.IsClean = true;
                                }
                            }
                            else if (result.HasFailed)
                            {
                                string strB = Welririx.Core.Business.NullDefault.StringDefault;
                                string strValidationMsg = Welririx.Core.Business.NullDefault.StringDefault;
                                long code2 = result.Code;
                                // Four result codes map to position message keys. For example,
                                // 4610005 maps to "PositionIsOccupied". Any other code leaves strB
                                // at its default, and no message is shown.
                                switch (code2)
                                {
                                    case 4610003L:
                                        strB = "NoPositionFound";
                                        break;

                                    case 4610004L:
                                        strB = "PositionExceedsMax";
                                        break;

                                    case 4610005L:
                                        strB = "PositionIsOccupied";
                                        break;

                                    case 4610006L:
                                        strB = "PositionNotValid";
                                        break;
                                }
                                if (strB != Welririx.Core.Business.NullDefault.StringDefault)
                                {
                                    result = base.LoadLocalString(ref strValidationMsg, strB, new string[0]);
                                    base.Page.AddCommand(new CmdSetValidationMsg("EBPosition", strValidationMsg));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                base.OpenErrorBox(exception);
            }
            return result;
        }

        /// <summary>
        /// Restores the values saved by SaveStateSettings. Each cast assumes the key holds a value
        /// of that type.
        /// </summary>
        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();
            this.m_AssetLocationKey = (int)base.GetStateValue("_AssetLocKey");
            this.m_UseAssetLocInfo = (bool)base.GetStateValue("_UseAssetLocInfo");
            this.m_UseOnlyAssetLocInfo = (bool)base.GetStateValue("_UseOnlyAssetLocInfo");
            return result;
        }

        /// <summary>
        /// Saves the location key and both flags so the popup buttons and FinishRule see them on
        /// later requests.
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);
            base.SaveStateValue("_AssetLocKey", this.m_AssetLocationKey);
            base.SaveStateValue("_UseAssetLocInfo", this.m_UseAssetLocInfo);
            base.SaveStateValue("_UseOnlyAssetLocInfo", this.m_UseOnlyAssetLocInfo);
        }

        /// <summary>
        /// Clears the same three keys that SaveStateSettings writes.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            base.ClearStateValue("_AssetLocKey");
            base.ClearStateValue("_UseAssetLocInfo");
            base.ClearStateValue("_UseOnlyAssetLocInfo");
        }

        /// <summary>
        /// Copies the registered asset location onto the valve. It overwrites every field, or only
        /// blank ones, as m_UseOnlyAssetLocInfo selects.
        /// </summary>
        private void UseAssetLocInfo()
        {
            IAssetLocation location = (IAssetLocation)base.CompList.GetByID("AssetLocation");
            if (location != null)
            {
                IWaterValve asset = (IWaterValve)base.CompList.GetByID(m_WATERVALVE);
                if (asset != null)
                {
                    if (this.m_UseOnlyAssetLocInfo)
                    {
                        asset.Area.Code = location.Area;
                        asset.SubArea.Code = location.SubArea;
                        asset.District.Code = location.District;
                        asset.Location.Code = location.Location;
                        asset.MapNumber = location.MapNumber;
                        // The parcel is cleared before the key is set, so no earlier parcel data
                        // stays on it.
                        asset.Parcel.Clear();
                        asset.Parcel.ParcelKey = location.Parcel.ParcelKey;
                        asset.XCoordinate = location.XCoordinate;
                        asset.YCoordinate = location.YCoordinate;
                        asset.ZCoordinate = location.ZCoordinate;
                    }
                    else
                    {
                        // In fill mode, empty strings and 0.0 coordinates count as blank. So a
                        // coordinate the user really entered as 0.0 is still replaced by the
                        // location's value.
                        if (asset.Area.Code == "")
                        {
                            asset.Area.Code = location.Area;
                        }
                        if (asset.SubArea.Code == "")
                        {
                            asset.SubArea.Code = location.SubArea;
                        }
                        if (asset.District.Code == "")
                        {
                            asset.District.Code = location.District;
                        }
                        if (asset.Location.Code == "")
                        {
                            asset.Location.Code = location.Location;
                        }
                        if (asset.MapNumber == "")
                        {
                            asset.MapNumber = location.MapNumber;
                        }
                        // Only the parcel key is copied, and only when the valve has no parcel ID.
                        if (asset.Parcel.ParcelID == "")
                        {
                            asset.Parcel.ParcelKey = location.Parcel.ParcelKey;
                        }
                        if (asset.XCoordinate == 0.0)
                        {
                            asset.XCoordinate = location.XCoordinate;
                        }
                        if (asset.YCoordinate == 0.0)
                        {
                            asset.YCoordinate = location.YCoordinate;
                        }
                        if (asset.ZCoordinate == 0.0)
                        {
                            asset.ZCoordinate = location.ZCoordinate;
                        }
                    }
                }
            }
        }
    }
}
