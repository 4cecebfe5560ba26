/*
 * Runs the info viewer for a water meter register asset. It registers a meter register component
 * and an asset location component, loads both from the asset key when the viewer opens, and fills
 * each tab with its user control when that tab's rule runs. Saving starts in PreUpdateRule. When
 * the register's address differs from the one held for the asset and a location record exists at
 * the new address, it compares the register's location fields with that record and may open one of
 * two modal popups instead of saving. The popup buttons close the modal and name a follow-up rule,
 * and those rules call DefaultUpdateRule, which checks for a duplicate ID and a valid, free
 * position before the base save. Two grids list the meters and components tied to the register,
 * and they are rebuilt when the meter tab opens or the user pages to another record.
 */
namespace Welririx.AssetManagement.Water {
	using System;
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.UI.Web;
	using System.Data;
	using Welririx.UI.Web.Controls;
    #region Class Definition
		/// <summary>
        /// WaterRegisterInfoViewerApplet, manages the applet model for tab pages contained within the WMRViewer applet.
		/// </summary>

    public class WaterRegisterInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet {
		#region Constants
		/// <summary>
		/// Key under which the meter register component is stored in CompList. The same string is
		/// also the object name selected by the position query in DefaultUpdateRule.
		/// </summary>
		private const string m_ASSET="WaterMeterRegister";
		#endregion

		protected short m_blankYear = 1;

		#region Overrides
		/// <summary>
		/// These overrides give the base viewer its type names and page path for this asset type:
		/// the create-inspection applet, the create-asset applet and the info viewer page.
		/// </summary>
		protected override string m_APP_CREATESERVINSP { get { return "Welririx.AssetManagement.Water.WMRCreateServiceInspApplet"; } }
		protected override string m_APP_CREATEASSET { get { return "Welririx.AssetManagement.Water.WaterRegisterApplet"; } }
		protected override string m_PAGE_INFOVIEWER { get { return PagePath + "/WaterRegister/WaterRegisterInfoViewer.aspx"; } }

		/// <summary>
		/// The base defaults are set first. The two components are then registered under the keys
		/// m_ASSET and "AssetLocation", which every later method looks up. An exception is shown in
		/// an error box, and the base result is still returned.
		/// </summary>
		protected override Result SetDefaultValues() {
			Result res = Result.Success;
			try {
				//Default Behaviour (Always Do First)
				res = base.SetDefaultValues();

	            //Add Components
                CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterMeterRegister",Context.CurrentUser),m_ASSET);
                // The location component is created without the current user, unlike the meter
                // register above it.
                CompList.Add(NewComponent("Welririx.AssetManagement.AssetLocation"),"AssetLocation");
			}
			catch (Exception ex) {
				base.OpenErrorBox(ex);
			}
			return (res);
		}
		/// <summary>
		/// Loads the register by key, then the location at the register's address. The viewer
		/// window opens only when both loads report success.
		/// </summary>
		public override Result InitView(object objKey) {
			Result res = Result.Success;
			try {
	            InitInfoViewer(objKey,m_ASSET);
				// The viewer key is converted to the integer asset key before the register is
				// loaded with it.
				int iAssetKey = Converter.CastToInt(objKey);
				IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
                if (oMeterRegister != null)
                {
                    oMeterRegister.AssetKey = iAssetKey;
                    res = oMeterRegister.LoadByKey();
                    
                    IAssetLocation oLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    // The location is loaded only after the register loads successfully, because
                    // its address key and asset type come from the freshly loaded register.
                    if (oLocation != null && res.IsSuccess)
                    {
                        oLocation.Address.AddressKey = oMeterRegister.Address.AddressKey;
                        oLocation.AssetType.AssetType = oMeterRegister.AssetType.AssetType;
                        res = oLocation.Load();
                    }
                }
				// A failed location load also leads to the message branch, because res then holds
				// the location result.
				if (res.IsSuccess) {
					// This is the same page that m_PAGE_INFOVIEWER returns.
					res = base.OpenWindow(PagePath + "/WaterRegister/WaterRegisterInfoViewer.aspx",Width,Height);
				}
				else {
					base.OpenMessageBox("Could not open InfoViewer: failed to load Water Meter Register.");
				}
			}
			catch (Exception ex) {
				base.OpenErrorBox(ex);
			}
			return (res);
		}
		/// <summary>
		/// OnInitialLoad
		/// </summary>
		protected override Result InitialLoad() {
			// If the register component is absent, nothing runs and Success is returned. Otherwise
			// the tab pages are prepared first, then the location is reloaded for the popup pages,
			// and the base initial load runs last.
			Result res=Result.Success;
	        IWaterMeterRegister oAsset = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
	        if (oAsset != null) {
		        // Each page in the "TPViewer" tab pane is stamped with this viewer's instance id.
		        // Only the location tab has its content loaded here; the other tabs are filled by
		        // their Rule_swp* methods through FillTab.
		        TabPane tp   = (TabPane)FindControl("TPViewer");
                if (tp != null) {
                    foreach (TabPage page in tp.Controls) {
                        page.AppletId = ((Context)VContext).InstanceId;
                        switch(page.Method) {
                            case "Rule_swpLocation":
                                //	Load the ascx into the TabPage ControlPlaceholder.
    		                    res = page.LoadContent(PagePath + "/WaterRegister/WMRViewer_Location.ascx");
    	                        break;
                        }
                    }
                }
                // On popup 1 the location is reloaded from the register's current address and
                // asset type, so the popup works with the same record that PreUpdateRule compared
                // against. When no location is found, the component is cleared.
                if (Page.ViewPage == "AssetLocationInfoPopup.aspx") {
                        IAssetLocation oLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                        oLocation.Address.AddressKey = oAsset.Address.AddressKey;
                        oLocation.AssetType.AssetType = oAsset.AssetType.AssetType;
                        res = oLocation.Load();
                        if (res.IsNoDataFound)
                        {
                            res = oLocation.Clear();
                        }
                }

                // Popup 2 reloads the location the same way. It also copies the register's own
                // location fields into the EBEquip* edit boxes through LoadData.
                if (Page.ViewPage == "AssetLocationInfoPopup2.aspx")
                {
                    IAssetLocation oLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    oLocation.Address.AddressKey = oAsset.Address.AddressKey;
                    oLocation.AssetType.AssetType = oAsset.AssetType.AssetType;
                    res = oLocation.Load();
                    if (res.IsNoDataFound)
                    {
                        res = oLocation.Clear();
                    }


                    res += LoadData();
                }
                // Runs for every page once the register exists. Its result is added to the results
                // of the earlier steps. The second argument is passed through as it stands.
                res += base.InitialLoad(oAsset.AssetKey, 118);

		    }		
			return res;
		}
        
		/// <summary>
		/// The base moves to the next record, and then both grids are rebuilt for the register that
		/// is now current. The value returned is the result of the components grid load.
		/// </summary>
		public override Result InfoNextButtonClicked(object val, bool windowClosed){
			Result res=Result.Success;
			res = base.InfoNextButtonClicked(val, windowClosed);
			res = OnLoadMetersGrid();
            res = OnLoadComponentsGrid();
			return res;	
		}

		/// <summary>
		/// Same as the next-record handler, for the previous record.
		/// </summary>
		public override Result InfoPreviousButtonClicked(object val, bool windowClosed){
			Result res=Result.Success;
			res = base.InfoPreviousButtonClicked(val, windowClosed);
			res = OnLoadMetersGrid();
            res = OnLoadComponentsGrid();
			return res;	
		}
        /// <summary>
        /// Save entry point. It either saves at once through DefaultUpdateRule or opens a location
        /// popup whose buttons later choose how the register's location fields are set before
        /// saving.
        /// </summary>
        public Result PreUpdateRule()
        {
            Result res = Result.Success;
            // True means the save runs at the end. It is cleared only on the two paths that open a
            // popup.
            bool m_ShowModal = true;
            // If page control validation fails, nothing further runs and Success is returned.
            if (ValidatePageControls())
            {
                res = ValidateChildApplets();
                // The method continues only when child validation succeeds with Information
                // severity. Any other severity skips the save.
                if (res.IsSuccess && res.Severity == ResultSeverity.Information)
                {
                    IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
                    // Only registers whose address key is greater than 1 go through the location
                    // comparison. Any other register goes straight to the save at the end.
                    if (oMeterRegister != null && oMeterRegister.Address.AddressKey > 1)
                    {
                        // A separate asset component is loaded by the same key to get the address
                        // held for the asset. The popups are considered only when that address
                        // differs from the register's address.
                        IAsset oAsset = (IAsset)NewComponent("Welririx.AssetManagement.Asset");
                        if (oAsset != null)
                        {
                            oAsset.AssetKey = oMeterRegister.AssetKey;
                            res = oAsset.LoadByKey();
                            if (res.IsSuccess && !res.IsNoDataFound)
                            {
                                if (oAsset.Address.AddressKey != oMeterRegister.Address.AddressKey)
                                {
                                    IAssetLocation oLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                                    if (oLocation != null)
                                    {
                                        oLocation.Address.AddressKey = oMeterRegister.Address.AddressKey;
                                        oLocation.AssetType.AssetType = oMeterRegister.AssetType.AssetType;
                                        res = oLocation.Load();
                                        // When no location exists at the register's address, the
                                        // component is cleared before its key is tested.
                                        if (res.IsNoDataFound)
                                        {
                                            oLocation.Clear();
                                        }
                                        // Without a location key greater than 1 there is nothing
                                        // to compare, so the register is saved directly.
                                        if (oLocation.AssetLocationKey > 1)
                                        {
                                            
                                            //Check if the location info was left blank or the same as the Meter Register
                                            if (oMeterRegister.Area.Code == "" && oMeterRegister.SubArea.Code == "" && 
                                                oMeterRegister.District.Code == "" && oMeterRegister.Location.Code == "" &&
                                                oMeterRegister.MapNumber == "" && oMeterRegister.Parcel.ParcelID == "" &&
                                                oMeterRegister.XCoordinate == 0.0 && oMeterRegister.YCoordinate == 0.0 &&
                                                oMeterRegister.ZCoordinate == 0.0)
                                            {
                                                //Location info was left blank, open the InfoViewer Modal Window.
                                                m_ShowModal = false;
                                                // All nine location fields are empty or zero. Popup
                                                // 1 offers Yes, which leads to
                                                // UseDefaultLocationInformation and copies the
                                                // location's values, or No, which leads to
                                                // DefaultUpdateRule and saves as entered.
                                                res = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup.aspx", 600, 516, "Asset Location InfoViewer");
                                            }
                                            else if (oMeterRegister.Area.Code == oLocation.Area && oMeterRegister.SubArea.Code == oLocation.SubArea &&
                                                oMeterRegister.District.Code == oLocation.District && oMeterRegister.Location.Code == oLocation.Location &&
                                                oMeterRegister.MapNumber == oLocation.MapNumber && oMeterRegister.Parcel.ParcelID == oLocation.Parcel.ParcelID &&
                                                oMeterRegister.XCoordinate == oLocation.XCoordinate && oMeterRegister.YCoordinate == oLocation.YCoordinate &&
                                                oMeterRegister.ZCoordinate == oLocation.ZCoordinate)
                                            {
                                                //Location 1 info is the same as the WaterMeterRegister, update normally
                                                m_ShowModal = true;
                                            }
                                            else
                                            {
                                                //Location 1 info is different from the WaterMeterRegister, open the InfoViewerPopup2 Modal Window.
                                                m_ShowModal = false;
                                                // At least one field differs. For example, the
                                                // register's area is "A1" and the location's area is
                                                // "B2" while the other fields match. Popup 2 offers
                                                // three choices: fill only the blank fields, copy
                                                // all fields, or save as entered.
                                                res = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup2.aspx", 530, 561, "Asset Location InfoViewer");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached whenever no popup was opened. This includes an unchanged address, a
                    // missing location and location fields that match exactly.
                    if (m_ShowModal)
                    {
                        //Location info was not blank, update normally
                        res = DefaultUpdateRule();
                    }
                }
            }

            // When a popup opened, this returns the OpenModalWindow result, and the save waits for
            // a popup button.
            return res;
        }
		/// <summary>
		/// Final save gate, reached directly or from the popup follow-up rules. It validates the
		/// unit ID and the equipment position, and calls the base update only if both are accepted.
		/// </summary>
		public override Result DefaultUpdateRule(){
			Result res=Result.Success;
	        IWaterMeterRegister oAsset = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
	        if (oAsset != null) {
				// When the ID is a duplicate, the save is skipped and a localized message is
				// attached to EBUnitID.
				if(IsDuplicateID(oAsset)){
					res=Result.Success;
					string msg="IDExists";
					// msg starts as the key text and is passed by reference to LoadLocalString,
					// together with the same key.
					res+=LoadLocalString(ref msg,"IDExists");
					base.SetValidationMessage("EBUnitID",msg);  
				}
				else{
                    bool bValidEquipPosition = true;
                    IAssetLocation oLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
                    // The location is reloaded here from the register's address and asset type, so
                    // the checks below work the same way whichever path led here.
                    oLocation.AssetType.AssetType = oAsset.AssetType.AssetType;
                    oLocation.Address.AddressKey = oAsset.Address.AddressKey;
                    res = oLocation.Load();
                    if (res.IsNoDataFound)
                    {
                        oLocation.Clear();
                    }

                    // Position rules apply only when a location exists at the address. Without
                    // one, any position is accepted.
                    if (oLocation.AssetLocationKey > 1)
                    {
                        // A position of zero or less is rejected with PositionNotValid.
                        if (oAsset.Position > 0)
                        {
                            // The location's Position is the upper bound. With a location position
                            // of 4, a register position of 5 gets PositionExceedsMax, and a
                            // register position of 4 goes on to the occupancy check.
                            if (oAsset.Position > oLocation.Position)
                            {
                                bValidEquipPosition = false;
                                string MaxMsg = "PositionExceedsMax";
                                res += LoadLocalString(ref MaxMsg, "PositionExceedsMax");
                                base.SetValidationMessage(GetDecoratedName("EBPosition"), MaxMsg);
                            }
                            else
                            {
                                // A second register component searches for a register at the same
                                // address and position. opcollselect names the object to select,
                                // and opcoll holds the two equality filters.
                                IWaterMeterRegister oMeter = (IWaterMeterRegister)NewComponent("Welririx.AssetManagement.Water.WaterMeterRegister");
                                DBOperativeCollection opcoll = new DBOperativeCollection();
                                DBOperativeCollection opcollselect = new DBOperativeCollection();
                                opcollselect.Add(new IDOperativeByCommonID("AssetManagement.Water", m_ASSET));
                                opcoll.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterRegister.Position", ComparisonOperator.EqualTo, oAsset.Position));
                                opcoll.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterRegister.Address", ComparisonOperator.EqualTo, oAsset.Address.AddressKey));

                                res = oMeter.Load(opcollselect, opcoll);
                                // Finding the register being edited is allowed. For example,
                                // register 10 at position 3 that finds itself passes, but if
                                // register 12 is found, the result is PositionIsOccupied.
                                if (!res.IsNoDataFound && oMeter.AssetKey != oAsset.AssetKey)
                                {
                                    bValidEquipPosition = false;
                                    string MaxMsg = "PositionIsOccupied";
                                    res += LoadLocalString(ref MaxMsg, "PositionIsOccupied");
                                    base.SetValidationMessage(GetDecoratedName("EBPosition"), MaxMsg);
                                }
                            }
                        }
                        else
                        {
                            bValidEquipPosition = false;
                            string NullMsg = "PositionNotValid";
                            res += LoadLocalString(ref NullMsg, "PositionNotValid");
                            base.SetValidationMessage(GetDecoratedName("EBPosition"), NullMsg);
                        }
                    }

                    // The base update runs only when no position check failed.
                    if (bValidEquipPosition)
                    {
					    res = base.DefaultUpdateRule();
                    }
				}
			}
			return res;
		}

        #endregion

        #region Rules
        /// <summary>
        /// Each Rule_swp* method loads its user control into the tab whose id is keys[0]. That
        /// first key must be a string.
        /// </summary>
        public Result Rule_swpLocation(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_Location.ascx");
			return res;	
		}
		public Result Rule_swpAssociated(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_Associated.ascx");
			// The associated tab also loads the safety message collection, and that result is
			// added to the FillTab result.
			res += base.LoadSafetyMessageCollection();
			return res;	
		}
		public Result Rule_swpNamePlate(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_NamePlate.ascx");
			return res;	
		}
		public Result Rule_swpPerfInds(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_PerfInds.ascx");
			return res;	
		}
		public Result Rule_swpHistory(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_History.ascx");
			return res;	
		}
		public Result Rule_swpAttach(params object[] keys) {
			Result res=Result.Success;
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_Attachment.ascx");
			return res;	
		}
		public Result Rule_swpComments(params object[] keys) {
			Result res=Result.Success;			
			res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_Comments.ascx");
			return res;	
		}
        public Result Rule_swpMeterAssets(params object[] keys)
        {
            Result res=Result.Success;
            res = FillTab(VContext.SourceID,(string)keys[0], PagePath + "/WaterRegister/WMRViewer_MeterAssets.ascx");

            // The grids are filled only when the tab content loaded. The value returned is the
            // result of the components grid load.
            if (res.IsSuccess)
            {
                res = OnLoadMetersGrid();
                res = OnLoadComponentsGrid();
            }
            return res;	
        }

        #endregion

        #region Public Rules
        /// <summary>
        /// Builds a four-column table in two passes over one meter collection. The first pass takes
        /// meters whose high register is this register and labels them with the MeterTypeHighFlow
        /// text. The second takes meters whose low register is this register and labels each by its
        /// configuration.
        /// </summary>
        protected Result OnLoadMetersGrid()
        {
            Result res = Result.Success;

            DataTable oTable = new DataTable();
            oTable.Columns.Add("gcAssetKey", (typeof(Int32)));
            oTable.Columns.Add("gcID", (typeof(String)));
            oTable.Columns.Add("gcType", (typeof(String)));
            oTable.Columns.Add("gcDesc", (typeof(String)));

            IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
            if (oMeterRegister != null)
            {
                IWaterMeterCollection oMeterCollection = (IWaterMeterCollection)NewComponent("Welririx.AssetManagement.Water.WaterMeterCollection");
                if (oMeterCollection != null)
                {
                    oMeterCollection.HighRegister = oMeterRegister.AssetKey;
                    res += oMeterCollection.Load();
                    string sMeterTypeHighFlow = "";
                    string tempVal;

                    // The high-flow label is loaded once and used for every row of the first pass.
                    res += LoadLocalString(ref sMeterTypeHighFlow, "MeterTypeHighFlow");

                    if (oMeterCollection.Count > 0)
                    {

                        foreach (IWaterMeter oMeter in oMeterCollection)
                        {
                            oTable.Rows.Add(oMeter.AssetKey,
                                oMeter.ID.ToString(),
                                sMeterTypeHighFlow,
                                oMeter.UnitDesc.ToString());
                        }
                    }
                    // The same collection is cleared and reused for the low-register query.
                    oMeterCollection.Clear();
                    oMeterCollection.LowRegister = oMeterRegister.AssetKey;
                    res += oMeterCollection.Load();


                    if (oMeterCollection.Count > 0)
                    {
                        // The type text comes from the meter's configuration: Secondary gives
                        // MeterTypeLowFlow, Dual gives MeterTypeDual and Single gives
                        // MeterTypeSingle.
                        tempVal = "";
                        foreach (IWaterMeter oMeter in oMeterCollection)
                        {
                            if (oMeter.UnitType.Configuration == MeterRegisterConfig.Secondary)
                            {
                                res += LoadLocalString(ref tempVal, "MeterTypeLowFlow");
                            }
                            else if (oMeter.UnitType.Configuration == MeterRegisterConfig.Dual)
                            {
                                res += LoadLocalString(ref tempVal, "MeterTypeDual");
                            }
                            else if (oMeter.UnitType.Configuration == MeterRegisterConfig.Single)
                            {
                                res += LoadLocalString(ref tempVal, "MeterTypeSingle");
                            }
                            
                            oTable.Rows.Add(oMeter.AssetKey,
                                oMeter.ID.ToString(),
                                tempVal,
                                oMeter.UnitDesc.ToString());

                        }
                    }
                    // If the grid control is on the current page, the rows are added to it.
                    // Otherwise the grid's saved state is looked up by its decorated name, cleared
                    // and refilled.
                    Grid myGrid = (Grid)FindControl("gMeters");
                    if (myGrid != null)
                    {
                        myGrid.AddData(oTable, false);
                    }
                    else
                    {
                        string decoratedName = GetDecoratedName("gMeters");
                        if (decoratedName != null)
                        {
                            GridState gs = (GridState)GetControlValue(decoratedName);
                            if (gs != null)
                            {
                                gs.ClearData();
                                gs.AddData(oTable, false);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same pattern as the meters grid, with three gcC* columns listing the components whose
        /// master component is this register.
        /// </summary>
        protected Result OnLoadComponentsGrid()
        {
            Result res = Result.Success;

            DataTable oTable = new DataTable();
            oTable.Columns.Add("gcCAssetKey", (typeof(Int32)));
            oTable.Columns.Add("gcCID", (typeof(String)));
            oTable.Columns.Add("gcCDesc", (typeof(String)));


            IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
            if (oMeterRegister != null)
            {
                IWaterMeterComponentCollection oMeterCollection = (IWaterMeterComponentCollection)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponentCollection");
                if (oMeterCollection != null)
                {
                    oMeterCollection.MasterComponent = oMeterRegister.AssetKey;
                    res += oMeterCollection.Load();


                    if (oMeterCollection.Count > 0)
                    {

                        foreach (IWaterMeterComponent oMeter in oMeterCollection)
                        {

                            oTable.Rows.Add(oMeter.AssetKey,
                                oMeter.ID.ToString(),
                                oMeter.UnitDesc.ToString());

                        }
                    }
                    // Uses the same fallback as the meters grid: the live control if present,
                    // otherwise the saved grid state found under the decorated name.
                    Grid myGrid = (Grid)FindControl("gComponents");
                    if (myGrid != null)
                    {
                        myGrid.AddData(oTable, false);
                    }
                    else
                    {
                        string decoratedName = GetDecoratedName("gComponents");
                        if (decoratedName != null)
                        {
                            GridState gs = (GridState)GetControlValue(decoratedName);
                            if (gs != null)
                            {
                                gs.ClearData();
                                gs.AddData(oTable, false);
                            }
                        }
                    }
                }
            }
            return res;
        }

        #endregion

        #region Private Rules
        /// <summary>
        /// Copies the register's nine location fields into the EBEquip* edit boxes, skipping any
        /// box not on the page. The coordinates are written with ToString. It returns Success.
        /// </summary>
        private Result LoadData()
        {
            Result res = Result.Success;
            IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

            if(oMeterRegister != null){
                EditBox ebEquipArea = (EditBox)FindControl("EBEquipArea");
                EditBox ebEquipSubArea = (EditBox)FindControl("EBEquipSubArea");
                EditBox ebEquipDistrict = (EditBox)FindControl("EBEquipDistrict");
                EditBox ebEquipLocation = (EditBox)FindControl("EBEquipLocation");
                EditBox ebEquipMapNumber = (EditBox)FindControl("EBEquipMapNumber");
                EditBox ebEquipParcel = (EditBox)FindControl("EBEquipParcel");
                EditBox ebEquipXCoord = (EditBox)FindControl("EBEquipXCoord");
                EditBox ebEquipYCoord = (EditBox)FindControl("EBEquipYCoord");
                EditBox ebEquipZCoord = (EditBox)FindControl("EBEquipZCoord");

                if (ebEquipArea != null) {
                    ebEquipArea.Text = oMeterRegister.Area.Code;
                }
                if (ebEquipSubArea != null) {
                    ebEquipSubArea.Text = oMeterRegister.SubArea.Code;
                }
                if (ebEquipDistrict != null) {
                    ebEquipDistrict.Text = oMeterRegister.District.Code;
                }
                if (ebEquipLocation != null) {
                    ebEquipLocation.Text = oMeterRegister.Location.Code;
                }
                if (ebEquipMapNumber != null) {
                    ebEquipMapNumber.Text = oMeterRegister.MapNumber;
                }
                if (ebEquipParcel != null) {
                    ebEquipParcel.Text = oMeterRegister.Parcel.ParcelID;
                }
                if (ebEquipXCoord != null) {
                    ebEquipXCoord.Text = oMeterRegister.XCoordinate.ToString();
                }
                if (ebEquipYCoord != null) {
                    ebEquipYCoord.Text = oMeterRegister.YCoordinate.ToString();
                }
                if (ebEquipZCoord != null) {
                    ebEquipZCoord.Text = oMeterRegister.ZCoordinate.ToString();
                }
            }
            return res;
        }
        #endregion

        #region Popup Rules
        /// <summary>
        /// Popup 1 "No" closes the modal and names DefaultUpdateRule, so the register is saved with
        /// its fields as entered.
        /// </summary>
        public Result OnAssetLocationInfoPopupNo()
        {
            return CloseModalView("DefaultUpdateRule");
        }
        /// <summary>
        /// Popup 1 "Yes" closes the modal and names the rule that copies the location's fields.
        /// </summary>
        public Result OnAssetLocationInfoPopupYes()
        {
            return CloseModalView("UseDefaultLocationInformation");
        }
        /// <summary>
        /// Overwrites all nine register location fields with the location's values, setting the
        /// parcel through ParcelKey. DefaultUpdateRule runs even when either component is missing.
        /// </summary>
        public Result UseDefaultLocationInformation()
        {
            Result res = Result.Success;
            IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
            IAssetLocation oAssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
            if (oMeterRegister != null && oAssetLocation != null)
            {
                oMeterRegister.Area.Code = oAssetLocation.Area;
                oMeterRegister.SubArea.Code = oAssetLocation.SubArea;
                oMeterRegister.District.Code = oAssetLocation.District;
                oMeterRegister.Location.Code = oAssetLocation.Location;
                oMeterRegister.MapNumber = oAssetLocation.MapNumber;
                oMeterRegister.Parcel.ParcelKey = oAssetLocation.Parcel.ParcelKey;
                oMeterRegister.XCoordinate = oAssetLocation.XCoordinate;
                oMeterRegister.YCoordinate = oAssetLocation.YCoordinate;
                oMeterRegister.ZCoordinate = oAssetLocation.ZCoordinate;
            }
          
            res = DefaultUpdateRule();
            return res;
        }
        /// <summary>
        /// Fills only the register fields that are empty strings or 0.0. For example, a register X
        /// of 0.0 with a location X of 12.5 becomes 12.5, while a register area "N" is kept. The
        /// save runs only when both components are found.
        /// </summary>
        public Result UseEnteredLocationInformation()
        {
            Result res = Result.Success;

            IAssetLocation oAssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

            if (oAssetLocation != null)
            {
                IWaterMeterRegister oMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

                if (oMeterRegister != null)
                {
                    if (oMeterRegister.Area.Code == "")
                    {
                        oMeterRegister.Area.Code = oAssetLocation.Area;
                    }
                    if (oMeterRegister.SubArea.Code == "")
                    {
                        oMeterRegister.SubArea.Code = oAssetLocation.SubArea;
                    }
                    if (oMeterRegister.District.Code == "")
                    {
                        oMeterRegister.District.Code = oAssetLocation.District;
                    }
                    if (oMeterRegister.Location.Code == "")
                    {
                        oMeterRegister.Location.Code = oAssetLocation.Location;
                    }
                    if (oMeterRegister.MapNumber == "")
                    {
                        oMeterRegister.MapNumber = oAssetLocation.MapNumber;
                    }
                    if (oMeterRegister.Parcel.ParcelID == "")
                    {
                        oMeterRegister.Parcel.ParcelKey = oAssetLocation.Parcel.ParcelKey;
                    }
                    if (oMeterRegister.XCoordinate == 0.0)
                    {
                        oMeterRegister.XCoordinate = oAssetLocation.XCoordinate;
                    }
                    if (oMeterRegister.YCoordinate == 0.0)
                    {
                        oMeterRegister.YCoordinate = oAssetLocation.YCoordinate;
                    }
                    if (oMeterRegister.ZCoordinate == 0.0)
                    {
                        oMeterRegister.ZCoordinate = oAssetLocation.ZCoordinate;
                    }
                    res = DefaultUpdateRule();
                }
            }
            return res;
        }
        /// <summary>
        /// Cancel closes the modal view with false instead of a rule name.
        /// </summary>
        public override Result DefaultCancelRule()
        {
            return CloseModalView(false);
        }


        #endregion

        #region Popup2 Rules
        /// <summary>
        /// Popup 2 button 1 fills only the blank fields, through UseEnteredLocationInformation.
        /// </summary>
        public Result OnAssetLocationInfoPopup2Button1()
        {
            return CloseModalView("UseEnteredLocationInformation");
        }
        /// <summary>
        /// Popup 2 button 2 copies all of the location's fields, through
        /// UseDefaultLocationInformation.
        /// </summary>
        public Result OnAssetLocationInfoPopup2Button2()
        {
            return CloseModalView("UseDefaultLocationInformation");
        }
        /// <summary>
        /// Popup 2 button 3 saves the register's fields as entered.
        /// </summary>
        public Result OnAssetLocationInfoPopup2Button3()
        {
            return CloseModalView("DefaultUpdateRule");
        }
        #endregion
    }
	#endregion
}
