/*
 * Runs the viewer and editor for one water valve. InitView loads the valve by asset key, loads the
 * asset location that matches its address, then opens the viewer page. InitialLoad fills the tabs
 * and the unit-of-measure drop-downs, and reloads the location when the page is one of the two
 * location popups. PreUpdateRule may open one of those popups instead of saving. Each popup button
 * then runs a rule that copies location values into the valve and calls DefaultUpdateRule. All
 * methods share the two CompList entries registered in SetDefaultValues.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Security;
using Welririx.Core.Navigation;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.AssetManagement;
using Welririx.Core.Search.QueryConstants;
using Welririx.Core.Search;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Core.Resources;


namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Water-valve variant of the shared asset viewer. Overrides give the base class its applet
    /// monikers and page path, and the Rule_ and On methods handle tabs, saving and popups.
    /// </summary>
    public class WaterValveInfoViewerApplet : AssetInfoViewerApplet
    {
		#region Applet Constants

        /// <summary>
        /// CompList id of the valve component. The location component is registered and fetched
        /// under the literal id "AssetLocation".
        /// </summary>
        private const string m_WATERVALVE = "WaterValve";
        /// <summary>
        /// Monikers passed to NewComponent or ServerApplication.NewComponent to create the business
        /// components this applet works with.
        /// </summary>
        private const string m_WATERVALVEMoniker = "Welririx.AssetManagement.Water.WaterValve";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
		private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
		private const string m_ASSETMoniker    = "Welririx.AssetManagement.Asset";
		private const string m_ADDRESSMoniker  = "Welririx.Property.Address";
		/// <summary>
		/// Asset type number written into the valve in OnAddressPopupClosed and passed with the
		/// valve key to base.InitialLoad.
		/// </summary>
		private const int m_AssetType = 46;
		private const string m_ASSET = "WaterValve";

		#endregion

        #region Applet 'Events'

		/// <summary>
		/// The three overrides below return the service-inspection applet, the create-asset applet
		/// and the viewer page used by this asset type.
		/// </summary>
		protected override string m_APP_CREATESERVINSP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WVCreateServiceInspApplet";
			}
		}

        protected override string m_APP_CREATEASSET
        {
            get
            {
                return "Welririx.AssetManagement.Water.WaterValveApplet";
            }
        }

		protected override string m_PAGE_INFOVIEWER
		{
			get
			{
				// Page opened by InitView once the valve and its location have loaded.
				return (base.PagePath + "/WaterValve/WaterValveInfoViewer.aspx");
			}
		}

		/// <summary>
		/// The base defaults are set up first, then the valve (created for the current user) and
		/// the asset location are added to CompList under the ids every other method looks up. An
		/// exception is shown in an error box, and the result from base.SetDefaultValues is
		/// returned unchanged.
		/// </summary>
		protected override Result SetDefaultValues()
        {
            Result result = Result.Success;

            try
            {
                result = base.SetDefaultValues();

                // This method will create all objects that we are usings
                CompList.Add(NewComponent(m_WATERVALVEMoniker, this.Context.CurrentUser), m_WATERVALVE);
                CompList.Add(NewComponent(m_ASSETLOCATIONMoniker), "AssetLocation");
			}
            catch (Exception e)
            {
                OpenErrorBox(e);
            }

            return result;
        }

        /// <summary>
        /// Loads the valve whose asset key is objKey, loads its location, and opens the viewer
        /// window only if every load succeeded. Otherwise it shows a message box and returns the
        /// failing result.
        /// </summary>
        public override Result InitView(object objKey)
        {
            Result result = Result.Success;

            try
            {
                InitInfoViewer(objKey, m_WATERVALVE);


                int assetKey = Converter.CastToInt(objKey);


                // Load the specified record into the object
                IWaterValve valve = (IWaterValve)CompList.GetByID(m_WATERVALVE);
                if (valve != null)
                {
                    valve.AssetKey = assetKey;
                    // The location is loaded only after the valve loads, because it is keyed by
                    // the valve's address.
                    result = valve.LoadByKey();

                    IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    if (assetLocation != null && result.IsSuccess)
                    {
                        // The location is always keyed by the valve's address key plus its asset
                        // type. InitialLoad, PreUpdateRule and DefaultUpdateRule set the same pair
                        // before calling Load.
                        assetLocation.Address.AddressKey = valve.Address.AddressKey;
                        assetLocation.AssetType.AssetType = valve.AssetType.AssetType;

                        // A failed location load also stops the window from opening, since result
                        // is overwritten here.
                        result = assetLocation.Load();
                    }
                }

                if (result.IsSuccess)
                {
                    result = OpenWindow(m_PAGE_INFOVIEWER, this.Width, this.Height);
                }
                else
                {
                    OpenMessageBox("Could not open InfoViewer: failed to load water Valve.");
                }
            }
            catch (Exception e)
            {
                OpenErrorBox(e);
            }


            return result;
        }

		/// <summary>
		/// Runs on first load of a viewer page. Of the tab methods, only the location tab's content
		/// is loaded here. The other tabs are filled on demand by their Rule_swp methods.
		/// </summary>
		protected override Result InitialLoad()
		{
            Result result = Result.Success;

			IWaterValve valve = (IWaterValve)CompList.GetByID(m_WATERVALVE);
			if (valve != null)
			{
				TabPane tabs = (TabPane)FindControl("TPViewer");
				if (tabs != null)
				{
					foreach (TabPage tabPage in tabs.Controls)
					{
						// Each tab gets this applet's instance id before any content is loaded
						// into it.
						tabPage.AppletId = VContext.InstanceId;
						switch(tabPage.Method)
						{						
							case "Rule_swpLocation":
								result = tabPage.LoadContent(base.PagePath + "/WaterValve/WVViewer_Location.ascx");
								break;
						}
					}
				}

	            // PreUpdateRule opens this popup when the valve has no location values of its own.
	            // The location is reloaded so the popup can show the defaults for the valve's
	            // address. When no data is found, the location is cleared.
	            if (Page.ViewPage == "AssetLocationInfoPopup.aspx")
	            {
	                IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

	                assetLocation.Address.AddressKey = valve.Address.AddressKey;
	                assetLocation.AssetType.AssetType = valve.AssetType.AssetType;

	                result = assetLocation.Load();

	                if (result.IsNoDataFound)
	                {
	                    result = assetLocation.Clear();
	                }
	            }

	            // PreUpdateRule opens this popup when the valve's location values differ from the
	            // defaults. It reloads the location as above, and LoadData also copies the valve's
	            // entered values into the EBEquip boxes.
	            if (Page.ViewPage == "AssetLocationInfoPopup2.aspx")
	            {
	                IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

	                assetLocation.Address.AddressKey = valve.Address.AddressKey;
	                assetLocation.AssetType.AssetType = valve.AssetType.AssetType;

	                result = assetLocation.Load();
	                if (result.IsNoDataFound)
	                {
	                    result = assetLocation.Clear();
	                }
	                //------------------------------------
	                // Populates the Applet with Data after Popup
	                //------------------------------------
	                result += LoadData();
	            }

				// The base load runs for every page, with the valve key and this class's asset
				// type.
				result += base.InitialLoad(valve.AssetKey, m_AssetType);
			}

			return result;
		}

        /// <summary>
        /// Fills five unit-of-measure drop-downs, three with LENGTH units and two with TIME units,
        /// then runs the base load. Each result is combined into result, so a failure in one still
        /// lets the rest run.
        /// </summary>
        protected override Result InitialLoad(string id)
        {
            Result result = Result.Success;

            // Loads the UOM when Applet is loaded at first time
            result += this.LoadUOMDropDownBox("ddbElevationUOM", "LENGTH");
            result += this.LoadUOMDropDownBox("ddbSizeUOM", "LENGTH");
            result += this.LoadUOMDropDownBox("ddbOperatorDepthUOM", "LENGTH");
            result += this.LoadUOMDropDownBox("ddbExpLifeUOM", "TIME");
            result += this.LoadUOMDropDownBox("ddbMtbfUOM", "TIME");

            result += base.InitialLoad(id);

            return result;
        }

        #endregion

        #region Rules

        /// <summary>
        /// The save entry point. It saves at once unless the valve's address has changed and a
        /// stored location exists for the new address. In that case it compares locations and may
        /// open a popup, which defers the save.
        /// </summary>
        public Result PreUpdateRule()
        {
            Result result = Result.Success;
            // The default is true, so any path that opens no popup ends in DefaultUpdateRule.
            bool isUpdate = true;

            if (this.ValidatePageControls())
            {
                result = this.ValidateChildApplets();
                // Both checks must pass, so a warning-level result also blocks the save.
                if (result.IsSuccess && result.Severity == ResultSeverity.Success)
                {
                    IWaterValve waterValve = (IWaterValve)CompList.GetByID(m_WATERVALVE);
                    // Address keys of 1 or less skip the location comparison entirely.
                    if (waterValve != null && waterValve.Address.AddressKey > 1)
                    {
                        // A fresh Asset is loaded by the same key to read the stored address, so
                        // it can be compared with the address now on the valve.
                        IAsset asset = (IAsset)NewComponent(m_ASSETMoniker);

                        if (asset != null)
                        {
                            asset.AssetKey = waterValve.AssetKey;
                            result = asset.LoadByKey();
                            if (result.IsSuccess && !result.IsNoDataFound)
                            {
                                // Example: stored address 5, valve address 7. The location for
                                // address 7 and the valve's asset type is loaded and compared. If
                                // both addresses are 7, the valve is saved without any popup.
                                if (asset.Address.AddressKey != waterValve.Address.AddressKey)
                                {
                                    IAssetLocation al = (IAssetLocation)CompList.GetByID("AssetLocation");

                                    if (al != null)
                                    {
                                        al.Address.AddressKey = waterValve.Address.AddressKey;
                                        al.AssetType.AssetType = waterValve.AssetType.AssetType;

                                        result = al.Load();

                                        if (result.IsNoDataFound)
                                        {
                                            al.Clear();
                                        }

                                        // The comparison runs only when a location row was found,
                                        // meaning its key is above 1.
                                        if (al.AssetLocationKey > 1)
                                        {
                                            if (waterValve.Area.Code == "" &&
                                                 waterValve.SubArea.Code == "" &&
                                                 waterValve.District.Code == "" &&
                                                 waterValve.Location.Code == "" &&
                                                 waterValve.MapNumber == "" &&
                                                 waterValve.Parcel.ParcelID == "" &&
                                                 waterValve.XCoordinate == 0 &&
                                                 waterValve.YCoordinate == 0 &&
                                                 waterValve.ZCoordinate == 0)
                                            {
                                                // All nine valve location fields are blank or zero,
                                                // so the first popup asks whether to take the
                                                // defaults. The save waits for its answer.
                                                isUpdate = false;
												result = this.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup.aspx", 600, 516, "Asset Location InfoViewer");
                                            }
                                            else if (waterValve.Area.Code == al.Area &&
                                                waterValve.SubArea.Code == al.SubArea &&
                                                waterValve.District.Code == al.District &&
                                                waterValve.Location.Code == al.Location &&
                                                waterValve.MapNumber == al.MapNumber &&
                                                waterValve.Parcel.ParcelID == al.Parcel.ParcelID &&
                                                waterValve.XCoordinate == al.XCoordinate &&
                                                waterValve.YCoordinate == al.YCoordinate &&
                                                waterValve.ZCoordinate == al.ZCoordinate)
                                            {
                                                // Every field already equals the defaults, so no
                                                // question is needed and the save goes ahead.
                                                isUpdate = true;
                                            }
                                            else
                                            {
                                                // Some fields differ from the defaults. The second
                                                // popup offers three choices: merge, replace or
                                                // keep.
                                                isUpdate = false;
												result = this.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup2.aspx", 530, 561, "Asset Location InfoViewer");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // When a popup was opened, this is skipped. The popup's button handler later
                    // runs the save rule.
                    if (isUpdate)
                    {
                        result = DefaultUpdateRule();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Called when the address popup closes, with the chosen address key as the first argument.
        /// It loads that address, asks the valve whether a position is required there, and sets the
        /// Required attribute of EBPosition to match. The attribute is left unchanged if either
        /// call fails.
        /// </summary>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result result = Result.Success;

            Boolean bPosRequired = false;
            IWaterValve wv = (IWaterValve)CompList.GetByID(m_WATERVALVE);
            wv.AssetType.AssetType = m_AssetType;
            int iAddrKey = (int)addrKeys[0];

            IAddress addr = (IAddress)Core.ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
            addr.AddressKey = iAddrKey;
            result += addr.LoadByKey();

            if (result.IsSuccess == true)
            {
                result += wv.IsPositionRequired(addr, ref bPosRequired);
                if (result.IsSuccess == true)
                {
                    Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("EBPosition"), Attributes.Required, bPosRequired));
                }
            }

            return result;
        }

        /// <summary>
        /// Runs child-applet validation, then blocks the save on a duplicate unit ID. Otherwise it
        /// reloads the location for the valve's current address and hands off to the base update.
        /// </summary>
        public override Result DefaultUpdateRule()
        {
            Result result = Result.Success;

            result = this.ValidateChildApplets();
            if (result.IsSuccess && result.Severity == ResultSeverity.Success)
            {
                IWaterValve wv = (IWaterValve)CompList.GetByID(m_WATERVALVE);

                if (wv != null)
                {
                    if (base.IsDuplicateID(wv))
                    {
                        // A duplicate ID is reported only as a validation message on EBUnitID,
                        // with a success result, so nothing is saved.
                        result = Result.Success;
                        string msg = "IDExists";
                        result += LoadLocalString(ref msg, msg);
                        SetValidationMessage("EBUnitID", msg);
                    }

                    else
                    {
                        IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

                        assetLocation.AssetType.AssetType = wv.AssetType.AssetType;
                        assetLocation.Address.AddressKey = wv.Address.AddressKey;
                        // The location is refreshed right before saving, because the popup rules
                        // may have changed the valve's address or location fields.
                        result = assetLocation.Load();

                        if (result.IsNoDataFound)
                        {
                            assetLocation.Clear();
                        }

                        result = base.DefaultUpdateRule();

                        if (result.HasFailed)
                        {
                            string resultName = NullDefault.StringDefault;
                            string localDescription = NullDefault.StringDefault;

                            // Four position failure codes are mapped to localized messages on
                            // EBPosition. For example, code 4610005 loads the "PositionIsOccupied"
                            // string. Any other failure code is returned without a message.
                            switch (result.Code)
                            {
                                        case 4610003:
                                            resultName = "NoPositionFound";
                                            break;
                                        case 4610004:
                                            resultName = "PositionExceedsMax";
                                            break;
                                        case 4610005:
                                            resultName = "PositionIsOccupied";
                                            break;
                                        case 4610006:
                                            resultName = "PositionNotValid";
                                            break;
                            }

                            if (resultName != NullDefault.StringDefault)
                            {
                                result = LoadLocalString(ref localDescription, resultName);

                                SetValidationMessage(GetDecoratedName("EBPosition"), localDescription);
                            }
                        }
                    }
                }
            }

            return result;
        }

		/// <summary>
		/// Tab handler. keys[0] is the tab id, and FillTab loads the named control into that tab
		/// for this applet's source. The other Rule_swp methods follow the same pattern, each with
		/// its own control.
		/// </summary>
		public Result Rule_swpLocation(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_Location.ascx");

			return result;
		}

		public Result Rule_swpStructural(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_Structural.ascx");

			return result;
		}

		/// <summary>
		/// Unlike the other tabs, the associated tab also loads the safety message collection after
		/// filling.
		/// </summary>
		public Result Rule_swpAssociated(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_Associated.ascx");

			result += base.LoadSafetyMessageCollection();

			return result;
		}

		public Result Rule_swpNamePlate(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_NamePlate.ascx");

			return result;
		}

		public Result Rule_swpPerfInds(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_PerfInds.ascx");

			return result;
		}

		public Result Rule_swpHistory(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_History.ascx");

			return result;
		}

		public Result Rule_swpAttach(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_Attachment.ascx");

			return result;
		}

		public Result Rule_swpComments(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID , (string)keys[0], base.PagePath + "/WaterValve/WVViewer_Comments.ascx");

			return result;
		}

		/// <summary>
		/// Copies the valve's nine location values into the EBEquip edit boxes. Boxes not present
		/// on the current page are skipped, and coordinates are written with ToString. It returns
		/// Success whatever happens.
		/// </summary>
		private Result LoadData()
		{
			Result result = Result.Success;

			IWaterValve waterValve = (IWaterValve)CompList.GetByID(m_WATERVALVE);

			if (waterValve != null)
			{

				// Populates Server Controls with values from Component
				EditBox ebEquipArea = (EditBox)FindControl("EBEquipArea");
				if (ebEquipArea != null)
				{
					ebEquipArea.Text = waterValve.Area.Code;
				}
				EditBox ebEquipSubArea = (EditBox)FindControl("EBEquipSubArea");
				if (ebEquipSubArea != null)
				{
					ebEquipSubArea.Text = waterValve.SubArea.Code;
				}
				EditBox ebEquipDistrict = (EditBox)FindControl("EBEquipDistrict");
				if (ebEquipDistrict != null)
				{
					ebEquipDistrict.Text = waterValve.District.Code;
				}
				EditBox ebEquipLocation = (EditBox)FindControl("EBEquipLocation");
				if (ebEquipLocation != null)
				{
					ebEquipLocation.Text = waterValve.Location.Code;
				}
				EditBox ebEquipMapNumber = (EditBox)FindControl("EBEquipMapNumber");
				if (ebEquipMapNumber != null)
				{
					ebEquipMapNumber.Text = waterValve.MapNumber;
				}
				EditBox ebEquipParcel = (EditBox)FindControl("EBEquipParcel");
				if (ebEquipParcel != null)
				{
					ebEquipParcel.Text = waterValve.Parcel.ParcelID;
				}
				EditBox ebEquipXCoord = (EditBox)this.FindControl("EBEquipXCoord");
				if (ebEquipXCoord != null)
				{
					ebEquipXCoord.Text = waterValve.XCoordinate.ToString();
				}
				EditBox ebEquipYCoord = (EditBox)this.FindControl("EBEquipYCoord");
				if (ebEquipYCoord != null)
				{
					ebEquipYCoord.Text = waterValve.YCoordinate.ToString();
				}
				EditBox ebEquipZCoord = (EditBox)this.FindControl("EBEquipZCoord");
				if (ebEquipZCoord != null)
				{
					ebEquipZCoord.Text = waterValve.ZCoordinate.ToString();
				}
			}

			return result;
		}

		// "No" option for InfoViewerPopup
		public Result OnAssetLocationInfoPopupNo()
		{
			// Each popup button closes the modal view with the name of a rule in this class. Here
			// the answer is DefaultUpdateRule, which saves the valve as it stands.
			return CloseModalView("DefaultUpdateRule");
		}

		// "Yes" option for InfoViewerPopup
		public Result OnAssetLocationInfoPopupYes()
		{
			// Answers with UseDefaultLocationInformation, which overwrites the valve's location
			// with the defaults before saving.
			return CloseModalView("UseDefaultLocationInformation");
		}

		/// <summary>
		/// The second popup's third button keeps the entered values and saves them unchanged.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button3()
		{
			return CloseModalView("DefaultUpdateRule");
		}

		/// <summary>
		/// The second popup's first button merges entered and default values.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button1()
		{
			return CloseModalView("UseEnteredLocationInformation");
		}

		/// <summary>
		/// The second popup's second button replaces every field with the defaults.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button2()
		{
			return CloseModalView("UseDefaultLocationInformation");
		}

		/// <summary>
		/// Overwrites all nine location fields with the asset location's values. The parcel is
		/// copied by key rather than by ID. DefaultUpdateRule runs even when either component is
		/// missing from CompList.
		/// </summary>
		public Result UseDefaultLocationInformation()
		{
			Result result = Result.Success;

			IWaterValve waterValve = (IWaterValve)CompList.GetByID(m_WATERVALVE);
			IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

			if(waterValve != null && assetLocation != null)
			{
				waterValve.Area.Code = assetLocation.Area;
				waterValve.SubArea.Code = assetLocation.SubArea;
				waterValve.District.Code = assetLocation.District;
				waterValve.Location.Code = assetLocation.Location;
				waterValve.MapNumber = assetLocation.MapNumber;
				waterValve.Parcel.ParcelKey = assetLocation.Parcel.ParcelKey;
				waterValve.XCoordinate = assetLocation.XCoordinate;
				waterValve.YCoordinate = assetLocation.YCoordinate;
				waterValve.ZCoordinate = assetLocation.ZCoordinate;

			}

			result = DefaultUpdateRule();

			return result;
		}

        /// <summary>
        /// Fills only the valve fields that are empty strings or zero, keeping any entered value.
        /// Example: Area "N1" and SubArea "" keep Area "N1" and take SubArea from the location. A
        /// blank parcel ID takes the location's parcel key. The save runs only when both components
        /// exist.
        /// </summary>
        public Result UseEnteredLocationInformation()
        {
            Result result = Result.Success;

			IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
            if (assetLocation != null)
            {
                IWaterValve waterValve = (IWaterValve)CompList.GetByID(m_WATERVALVE);
                if (waterValve != null)
                {
                    if (waterValve.Area.Code == "")
                    {
                        waterValve.Area.Code = assetLocation.Area;
                    }
                    if (waterValve.SubArea.Code == "")
                    {
                        waterValve.SubArea.Code = assetLocation.SubArea;
                    }
                    if (waterValve.District.Code == "")
                    {
                        waterValve.District.Code = assetLocation.District;
                    }
                    if (waterValve.Location.Code == "")
                    {
                        waterValve.Location.Code = assetLocation.Location;
                    }
                    if (waterValve.MapNumber == "")
                    {
                        waterValve.MapNumber = assetLocation.MapNumber;
                    }
                    if (waterValve.Parcel.ParcelID == "")
                    {
                        waterValve.Parcel.ParcelKey = assetLocation.Parcel.ParcelKey;
                    }
                    if (waterValve.XCoordinate == 0)
                    {
                        waterValve.XCoordinate = assetLocation.XCoordinate;
                    }
                    if (waterValve.YCoordinate == 0)
                    {
                        waterValve.YCoordinate = assetLocation.YCoordinate;
                    }
                    if (waterValve.ZCoordinate == 0)
                    {
                        waterValve.ZCoordinate = assetLocation.ZCoordinate;
                    }
                    result = DefaultUpdateRule();
                }
            }

            return result;
        }

		/// <summary>
		/// Cancel closes the modal view, passing false.
		/// </summary>
		public override Result DefaultCancelRule()
		{
			return (this.CloseModalView(false));
		}


		#endregion
	}
}
