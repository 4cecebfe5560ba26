/*
 * Drives the creation of a water meter component asset and checks its unit ID, position and
 * location data against the asset location recorded for its address. SetDefaultValues registers a
 * new water meter component under m_ASSET and an asset location under "AssetLocation" in CompList,
 * and every later step reads them back from there. OnNextFromCreateAsset checks the ID and
 * position before moving on. PreSaveRule compares the component's location fields with the asset
 * location at its address, then either calls FinishRule at once or opens one of two popups whose
 * button handlers set two flags and close the modal view. FinishRule adds the asset, first copying
 * location data when the flags ask for it. The asset location key and both flags are saved to and
 * restored from page state so they survive between requests.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Water;
using Welririx.Misc;
using Welririx.Misc.Admin;
using Welririx.Property;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet for the create-asset pages of a water meter component; page events and popup buttons
	/// call its public methods.
	/// </summary>
	public class WaterComponentApplet : AssetManagementApplet
	{
        #region Member variables
        /// <summary>
        /// Key of the asset location found at the component's address in PreSaveRule. InitialLoad
        /// reloads that location from this key when a popup page is shown.
        /// </summary>
        int m_AssetLocationKey;
        
        /// <summary>
        /// When true, FinishRule calls UseAssetLocInfo before adding the asset, so the location
        /// values reach the saved asset.
        /// </summary>
        bool m_UseAssetLocInfo;
        /// <summary>
        /// Chooses how UseAssetLocInfo copies: true overwrites every location field, false fills
        /// only the fields the user left blank or at zero. It matters only while m_UseAssetLocInfo
        /// is true.
        /// </summary>
        bool m_UseOnlyAssetLocInfo;
        #endregion
        #region Properties
        /// <summary>
        /// Key under which the new water meter component is stored in and fetched from CompList.
        /// </summary>
        protected override string m_ASSET
		{ 
			get
			{
				return "WaterMeterComponent"; 
			}
		}
        public override string CreatePageURL
		{
			get
			{
				return PagePath + "/WaterComponent/CreateWaterComponentAsset.aspx";
			}
		}
        public override string AddPageURL
		{
			get
			{
				return PagePath + "/WaterComponent/WaterComponentAdd.aspx";
			}
		}
		public override object PerfIndCollection
		{
			get
			{
				// Reads the component that SetDefaultValues registered under m_ASSET and returns
				// its asset's performance indicators.
				IWaterMeterComponent comp = (IWaterMeterComponent)CompList.GetByID( m_ASSET );

				return comp.Asset.PerformanceIndicators;
			}
		}
		#endregion
        #region Methods
        /// <summary>
        /// Uses a separate, new component so the one being edited is left untouched. Any load
        /// result other than no-data found, including some other failure, counts as "exists".
        /// </summary>
        protected bool DoesUnitIDExist(string UnitID)
		{
            Result result = Result.Success;
            IWaterMeterComponent comp = (IWaterMeterComponent)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponent");

            comp.ID = UnitID;

            result = comp.LoadByID();

			return !result.IsNoDataFound;
        }
        
        //--------------------------------------------------
        // OnAssetLocationPopupNo()
        //--------------------------------------------------
        public Result OnAssetLocationPopupNo()
        {
            // Answer "No" on the first popup: the flags keep their current values, and the modal
            // view closes with the name "FinishRule".
            return CloseModalView("FinishRule");
        }

        //--------------------------------------------------
        // OnAssetLocationPopupYes()
        //--------------------------------------------------
        public Result OnAssetLocationPopupYes()
        {
            // Answer "Yes" on the first popup: the popup only opens when every location field of
            // the component is empty, so the full copy fills all of them from the asset location.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = true;
            return CloseModalView("FinishRule");
        }
        public override Result DefaultCancelRule()
        {
            // Cancel closes the modal view with false and sets no flags.
            return CloseModalView(false);
        }
        //--------------------------------------------------
        // OnAssetLocationPopup2Button1()
        //--------------------------------------------------
        public Result OnAssetLocationPopup2Button1()
        {
            // First choice on the second popup: keep what the user entered and fill only the blank
            // or zero fields from the asset location.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = false;
            return CloseModalView("FinishRule");
        }

        //--------------------------------------------------
        // OnAssetLocationPopup2Button2()
        //--------------------------------------------------
        public Result OnAssetLocationPopup2Button2()
        {
            // Second choice on the second popup: replace all of the component's location fields
            // with the asset location's values.
            m_UseAssetLocInfo = true;
            m_UseOnlyAssetLocInfo = true;
            return CloseModalView("FinishRule");
        }

        //--------------------------------------------------
        // OnAssetLocationPopup2Button3()
        //--------------------------------------------------
        public Result OnAssetLocationPopup2Button3()
        {
            // Third choice: no copy. m_UseOnlyAssetLocInfo is left as it was; it has no effect
            // because UseAssetLocInfo only runs when m_UseAssetLocInfo is true.
            m_UseAssetLocInfo = false;
            return CloseModalView("FinishRule");
        }

        /// <summary>
        /// Fills the second popup's edit boxes with the location values the user entered on the
        /// component. Each control is looked up by name and skipped if it is missing from the page.
        /// Coordinates are shown through ToString. The method always returns Success.
        /// </summary>
        private Result LoadData()
        {
            Result result = Result.Success;

            IWaterMeterComponent comp = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
            if (comp != null)
            {
                EditBox ebArea = (EditBox)FindControl("EBEquipArea");
                if (ebArea != null)
                {
                    ebArea.Text = comp.Area.Code;
                }
                EditBox ebSubArea = (EditBox)FindControl("EBEquipSubArea");
                if (ebSubArea != null)
                {
                    ebSubArea.Text = comp.SubArea.Code;
                }
                EditBox ebDistrict = (EditBox)FindControl("EBEquipDistrict");
                if (ebDistrict != null)
                {
                    ebDistrict.Text = comp.District.Code;
                }
                EditBox ebLocation = (EditBox)FindControl("EBEquipLocation");
                if (ebLocation != null)
                {
                    ebLocation.Text = comp.Location.Code;
                }
                EditBox ebMapNumber = (EditBox)FindControl("EBEquipMapNumber");
                if (ebMapNumber != null)
                {
                    ebMapNumber.Text = comp.MapNumber;
                }
                EditBox ebParcelID = (EditBox)FindControl("EBEquipParcel");
                if (ebParcelID != null)
                {
                    ebParcelID.Text = comp.Parcel.ParcelID;
                }
                EditBox ebXCoord = (EditBox)FindControl("EBEquipXCoord");
                if (ebXCoord != null)
                {
                    ebXCoord.Text = comp.XCoordinate.ToString();
                }
                EditBox ebYCoord = (EditBox)FindControl("EBEquipYCoord");
                if (ebYCoord != null)
                {
                    ebYCoord.Text = comp.YCoordinate.ToString();
                }
                EditBox ebZCoord = (EditBox)FindControl("EBEquipZCoord");
                if (ebZCoord != null)
                {
                    ebZCoord.Text = comp.ZCoordinate.ToString();
                }
            }

            return result;
        }
        
        protected override Result SetDefaultValues()
        {
            // The component and location are registered only if the base defaults succeed.
            // Otherwise CompList lacks both keys, and the lookups elsewhere return null.
            Result result = base.SetDefaultValues();

            if (result.IsSuccess)
            {
                IWaterMeterComponent comp = (IWaterMeterComponent)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponent");
                if (comp != null)
                {
                    // Automatic loading is turned off and child collections are processed
                    // recursively for the new component.
                    comp.AutoLoad = false;
                    comp.ProcessCollectionsRecursively = true;
                    CompList.Add(comp, m_ASSET);
                }

                IAssetLocation assetLoc = (IAssetLocation)NewComponent("Welririx.AssetManagement.AssetLocation");
                if (assetLoc != null)
                {
                    // This location object is shared by OnNextFromCreateAsset, PreSaveRule,
                    // InitialLoad and UseAssetLocInfo. Each one reloads or reads it by the
                    // "AssetLocation" key.
                    CompList.Add(assetLoc, "AssetLocation");
                }
            }

            return result;
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            
            SetViewTabTitle(GetLocalString("CreateAssetTitle"));

            // On the first popup, the asset location found in PreSaveRule is reloaded by the key
            // kept in state, so the popup can show its values.
            if (Page.ViewPage == "AssetLocationPopup.aspx")
            {
                IAssetLocation assetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                if (assetLoc != null)
                {
                    assetLoc.AssetLocationKey = m_AssetLocationKey;
                    result += assetLoc.LoadByKey();
                }

            }
            // The second popup also needs the component's own values beside the location's.
            // LoadData supplies them after the location is reloaded.
            if (Page.ViewPage == "AssetLocationPopup2.aspx")
            {
                IAssetLocation assetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                if (assetLoc != null)
                {
                    assetLoc.AssetLocationKey = m_AssetLocationKey;
                    result += assetLoc.LoadByKey();
                }

                // This assignment replaces the result of LoadByKey instead of adding to it.
                // Because LoadData always returns Success, a failed location load does not show up
                // here.
                result = LoadData();
            }
            
            // The base load is called with 119, the same asset type number that the asset location
            // lookups in this applet set.
            result += InitialLoad(119);
            
            return result;
        }

        public override Result OnNextFromCreateAsset()
        {
            // Runs when the user moves past the create-asset page. It advances through the base
            // method only when the unit ID is new and the position passes the checks against the
            // address's asset location.
            Result result = Result.Success;

            if (ValidatePageControls())
            {
                result = ValidateChildApplets();

                // Continues only when child validation succeeded with Information severity,
                // meaning nothing more severe was reported.
                if (result.IsSuccess && result.Severity == ResultSeverity.Information)
                {
                    IWaterMeterComponent equipData = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
                    if (equipData != null)
                    {
                        if (DoesUnitIDExist(equipData.ID))
                        {
                            // The result is reset to Success so a duplicate ID produces a
                            // validation message on EBUnitID instead of a failure, and the page
                            // does not advance.
                            result = Result.Success;

                            string msgText = "IDExists";
                            result += LoadLocalString(ref msgText, "IDExists");
                            
                            SetValidationMessage("EBUnitID", msgText);
                        }
                        else
                        {
                            bool bPositionOK = true;

                            // Looks up the asset location of type 119 at the component's address.
                            // Its Position acts as the largest position allowed there.
                            IAssetLocation assetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                            assetLoc.Address.AddressKey = equipData.Address.AddressKey;
                            assetLoc.AssetType.AssetType = 119;
                            result = assetLoc.Load();
                            // If no location exists at the address, no position checks run and
                            // bPositionOK stays true, so the base step proceeds.
                            if (!result.IsNoDataFound)
                            {
                                if (equipData.Position > 0)
                                {
                                    // Worked example: the location has Position 4. A component at
                                    // 5 gets PositionExceedsMax, while a component at 3 goes on to
                                    // the occupancy query.
                                    if (equipData.Position > assetLoc.Position)
                                    {
                                        bPositionOK = false;

                                        string msgText = "PositionExceedsMax"; 
                                        result += LoadLocalString(ref msgText, "PositionExceedsMax");
										SetValidationMessage("EBPosition", msgText);
									}
                                    else
                                    {
                                        // Queries for any existing water meter component with the
                                        // same position and the same address key. A row found
                                        // means the slot is taken.
                                        IWaterMeterComponent equipCheck = (IWaterMeterComponent)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponent");
                                        DBOperativeCollection criteria = new DBOperativeCollection();
                                        DBOperativeCollection fieldsToSelect = new DBOperativeCollection();
                                        fieldsToSelect.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent"));
                                        criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.Position", ComparisonOperator.EqualTo, equipData.Position));
                                        criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.Address", ComparisonOperator.EqualTo, equipData.Address.AddressKey));
                                        result = equipCheck.Load(fieldsToSelect, criteria);
                                        if (!result.IsNoDataFound)
                                        {
                                            bPositionOK = false;
                                            string msgText = "PositionIsOccupied";
                                            result += LoadLocalString(ref msgText, "PositionIsOccupied");
                                            SetValidationMessage("EBPosition", msgText);
                                        }
                                    }
                                }
                                else
                                {
                                    // A position of zero or less is rejected while a location
                                    // exists. This message targets the decorated control name,
                                    // unlike the other two position messages.
                                    bPositionOK = false;

                                    string msgText = "PositionNotValid";
                                    result += LoadLocalString(ref msgText, "PositionNotValid");
                                    SetValidationMessage(GetDecoratedName("EBPosition"), msgText);
                                }
                            }

                            if (bPositionOK)
                            {
                                // The base create-asset step runs only when every check above
                                // passed; its result becomes the method's result.
                                result = base.OnNextFromCreateAsset();
                            }
                        }
                    }
                }
            }

            return result;
        }
        
        public Result PreSaveRule()
        {
            // Runs before saving. It decides whether the component's location fields should be
            // compared with, or filled from, the asset location at its address, and may open a
            // popup instead of finishing directly.
            Result result = Result.Success;
            
            if (ValidatePageControls())
            {
                result = ValidateChildApplets();

                if (result.IsSuccess && result.Severity == ResultSeverity.Information)
                {
                    IWaterMeterComponent equipData = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
                    if (equipData != null)
                    {
                        // Only address keys above 1 trigger the location lookup. Otherwise copying
                        // is switched off and the asset is added straight away.
                        if (equipData.Address.AddressKey > 1)
                        {
                            IAssetLocation assetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");
                            assetLoc.Address.AddressKey = equipData.Address.AddressKey;
                            assetLoc.AssetType.AssetType = 119;
                            result = assetLoc.Load();
                            if (!result.IsNoDataFound)
                            {
                                // The key is remembered so InitialLoad can reload this location
                                // when a popup page is shown.
                                m_AssetLocationKey = assetLoc.AssetLocationKey;
                            }

                            if (assetLoc.Position > 0)
                            {
                                // The user entered no location data at all, with every code and ID
                                // empty and every coordinate 0.0, so the yes/no popup asks whether
                                // to take it from the asset location.
                                if (
                                    equipData.Area.Code == "" &&
                                    equipData.SubArea.Code == "" &&
                                    equipData.District.Code == "" &&
                                    equipData.Location.Code == "" &&
                                    equipData.MapNumber == "" &&
                                    equipData.Parcel.ParcelID == "" &&
                                    equipData.XCoordinate == 0.0 &&
                                    equipData.YCoordinate == 0.0 &&
                                    equipData.ZCoordinate == 0.0
                                    )
                                {                        
                                    result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationPopup.aspx", 600, 516, "Asset Location Information");
                                }
                                else if (
                                    equipData.Area.Code == assetLoc.Area &&
                                    equipData.SubArea.Code == assetLoc.SubArea &&
                                    equipData.District.Code == assetLoc.District &&
                                    equipData.Location.Code == assetLoc.Location &&
                                    equipData.MapNumber == assetLoc.MapNumber &&
                                    equipData.Parcel.ParcelID == assetLoc.Parcel.ParcelID &&
                                    equipData.XCoordinate == assetLoc.XCoordinate &&
                                    equipData.YCoordinate == assetLoc.YCoordinate &&
                                    equipData.ZCoordinate == assetLoc.ZCoordinate
                                    )
                                {
                                    result = FinishRule(); 
                                }
                                else
                                {
                                    // The fields differ from the asset location, so the second
                                    // popup offers the three choices handled by the Button
                                    // methods.
                                    result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationPopup2.aspx", 530, 561, "Asset Location Information");
                                }
                            }
                            else
                            {
                                // A location with no positive Position gets no popup, and the
                                // asset is added directly.
                                result = FinishRule();
                            }
                        }
                        else
                        { 
                            m_UseAssetLocInfo = false;
                            result = FinishRule();
                        }
                    }
                }
            }

            return result;
        }
        
        //----------------------------------------------------------------------
        // FinishRule()
        //----------------------------------------------------------------------
        public Result FinishRule()
        {
            // Adds the asset after validating it again. It is reached directly from PreSaveRule or
            // by name when a popup closes. Success either closes the modal view or opens the
            // status applet, and known position errors become a validation message on EBPosition.
            Result result = Result.Success;

            try
            {
                if (ValidatePageControls())
                {
                    result = ValidateChildApplets();

                    if (result.IsSuccess && result.Severity == ResultSeverity.Information)
                    {
                        IWaterMeterComponent equipData = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
                        if (equipData != null)
                        {
                            // Recursive processing is set again here, so child collections are
                            // processed on AddAsset even when this method is reached from a popup.
                            equipData.ProcessCollectionsRecursively = true;
                            // The unit ID is checked again because this path does not pass through
                            // OnNextFromCreateAsset. A duplicate is reported in a message box and
                            // nothing is added.
                            if (DoesUnitIDExist(equipData.ID))
                            {
                                result = Result.Success;

                                string msgText = "IDExists";
                                result += LoadLocalString(ref msgText, "IDExists");
                                OpenMessageBox(msgText);
                            }
                            else
                            {
                                if (m_UseAssetLocInfo)
                                {
                                    // The location values must be copied onto the component before
                                    // AddAsset, or they would not be stored with the new asset.
                                    UseAssetLocInfo();
                                }
                                result += equipData.AddAsset();

                                if (result.IsSuccess)
                                {
                                    // Associated assets are updated with the key that AddAsset
                                    // just assigned. This step is skipped if the add failed.
                                    result += UpdateAssocAssets(equipData.AssetKey);

                                    if (result.IsSuccess)
                                    {
                                        if (!IsNewWindow)
                                        {
                                            // The return to the home page happens before the modal
                                            // or status branch below, and both branches still run
                                            // afterwards.
                                            ReturnToHomePage();
                                        }

                                        if (_IsModalWindow)
                                        {
                                            // In a modal window, the new asset key and unit ID are
                                            // passed back to whatever opened it.
                                            result += CloseModalView(true, equipData.AssetKey, equipData.ID);
                                        }
                                        else
                                        {
                                            int nAssetKey = equipData.AssetKey;
                                            string equipId = equipData.ID;

                                            string msgText = "SuccessAdded";
                                            result += LoadLocalString(ref msgText, "SuccessAdded");

                                            // Outside a modal window, the status applet gets the
                                            // success flag, the asset key, the localized message,
                                            // the unit ID, and the viewer applet with the key to
                                            // open.
                                            CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null,
                                                new object[]{true, nAssetKey, msgText, equipId,
                                                                "Welririx.AssetManagement.Water.WaterComponentInfoViewerApplet", nAssetKey});

                                            // Marking the applet clean after a successful add.
                                            this.IsClean = true;
                                        }
                                    }
                                }
                                else if (result.HasFailed)
                                {
                                    string msgText = NullDefault.StringDefault;
                                    string msgTag = NullDefault.StringDefault;

                                    // Only the four position error codes are mapped to message
                                    // tags. Any other failure code leaves msgTag empty, and no
                                    // message is shown.
                                    switch (result.Code)
                                    {
                                        case AssetManagementError.POSITION_NONE:
                                            msgTag = "NoPositionFound";
                                            break;
                                        case AssetManagementError.POSITION_EXCEEDS_MAX:
                                            msgTag = "PositionExceedsMax"; 
                                            break;
                                        case AssetManagementError.POSITION_OCCUPIED:
                                            msgTag = "PositionIsOccupied";
                                            break;
                                        case AssetManagementError.POSITION_INVALID:
                                            msgTag = "PositionNotValid";
                                            break;
                                    }

                                    if (msgTag != NullDefault.StringDefault)
                                    {
                                        // The result of loading the string replaces the failure
                                        // result, so the caller receives that result instead of
                                        // the error code.
                                        result = LoadLocalString(ref msgText, msgTag);
                                        // The validation message is queued as a page command
                                        // instead of through SetValidationMessage.
                                        Page.AddCommand(new CmdSetValidationMsg("EBPosition", msgText));
                                    }

                                }

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is shown in an error box. The method then returns whatever result
                // had been set before the exception.
                OpenErrorBox(e);
            }

            return result;
        }
        
        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();

            // Reads back the values that SaveStateSettings wrote under the same three keys. The
            // unboxing casts require those keys to hold an int and two bools.
            m_AssetLocationKey = (int)GetStateValue("_AssetLocKey");
            
            m_UseAssetLocInfo = (bool)GetStateValue("_UseAssetLocInfo");
            m_UseOnlyAssetLocInfo = (bool)GetStateValue("_UseOnlyAssetLocInfo");
            
            return result;
        }
        
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);

            // The key and both flags must persist, because the popup buttons and FinishRule run in
            // later requests than PreSaveRule.
            SaveStateValue("_AssetLocKey", m_AssetLocationKey);
            
            SaveStateValue("_UseAssetLocInfo", m_UseAssetLocInfo);
            SaveStateValue("_UseOnlyAssetLocInfo", m_UseOnlyAssetLocInfo);
        }
        
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            // Clears the same three keys that SaveStateSettings writes.
            ClearStateValue("_AssetLocKey");
            
            ClearStateValue("_UseAssetLocInfo");
            ClearStateValue("_UseOnlyAssetLocInfo");
        }
        
        void UseAssetLocInfo()
        {
            // Does nothing if either the asset location or the component is missing from CompList.
            IAssetLocation assetLoc = (IAssetLocation)CompList.GetByID("AssetLocation");

            if (assetLoc != null)
            {
                IWaterMeterComponent equipData = (IWaterMeterComponent)CompList.GetByID(m_ASSET);

                if (equipData != null)
                {
                    if (m_UseOnlyAssetLocInfo)
                    {
                        // Overwrite mode: every field is taken from the asset location. The parcel
                        // is cleared first and then only its key is set from the location's
                        // parcel.
                        equipData.Area.Code = assetLoc.Area;
                        equipData.SubArea.Code = assetLoc.SubArea;
                        equipData.District.Code = assetLoc.District;
                        equipData.Location.Code = assetLoc.Location;
                        equipData.MapNumber = assetLoc.MapNumber;
                        equipData.Parcel.Clear();
                        equipData.Parcel.ParcelKey = assetLoc.Parcel.ParcelKey;
                        equipData.XCoordinate = assetLoc.XCoordinate;
                        equipData.YCoordinate = assetLoc.YCoordinate;
                        equipData.ZCoordinate = assetLoc.ZCoordinate;
                    }
                    else
                    {
                        // Fill-blanks mode: only empty strings and 0.0 coordinates are replaced.
                        // For example, if Area is "" and MapNumber is "M1", Area takes the
                        // location's area and MapNumber stays "M1".
                        if (equipData.Area.Code == "")
                        {
                            equipData.Area.Code = assetLoc.Area;
                        }
                        if (equipData.SubArea.Code == "")
                        {
                            equipData.SubArea.Code = assetLoc.SubArea;
                        }
                        if (equipData.District.Code == "")
                        {
                            equipData.District.Code = assetLoc.District;
                        }
                        if (equipData.Location.Code == "")
                        {
                            equipData.Location.Code = assetLoc.Location;
                        }
                        if (equipData.MapNumber == "")
                        {
                            equipData.MapNumber = assetLoc.MapNumber;
                        }
                        // An empty parcel ID counts as no parcel entered. The location's parcel
                        // key is then set without clearing the parcel first.
                        if (equipData.Parcel.ParcelID == "")
                        {
                            equipData.Parcel.ParcelKey = assetLoc.Parcel.ParcelKey;
                        }
                        if (equipData.XCoordinate == 0.0)
                        {
                            equipData.XCoordinate = assetLoc.XCoordinate;
                        }
                        if (equipData.YCoordinate == 0.0)
                        {
                            equipData.YCoordinate = assetLoc.YCoordinate;
                        }
                        if (equipData.ZCoordinate == 0.0)
                        {
                            equipData.ZCoordinate = assetLoc.ZCoordinate;
                        }
                    }
                }
            }
        }
        #endregion
	}
}
