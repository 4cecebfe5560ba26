/*
 * Displays and edits a single water meter component together with the default asset location
 * stored for its address and asset type. Both objects are kept in the shared component list under
 * the IDs "WaterMeterComponent" and "AssetLocation". SetDefaultValues registers them, InitView
 * loads them and opens the viewer page, and InitialLoad and the Rule_swp methods fill the tabs. On
 * save, PreUpdateRule checks whether the meter's address has changed. If it has, it compares the
 * meter's location fields with the default location and may open one of two popups. Every save
 * path ends in DefaultUpdateRule, which checks that the unit ID is unique and that the position is
 * valid before calling the base save.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web.UI;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.Core.Business;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Controls;
	
	using System.Data;
		
	using Welririx.AssetManagement;

	public class WaterComponentInfoViewerApplet : AssetInfoViewerApplet 
	{
		/// <summary>
		/// Component-list ID for the meter component; InitInfoViewer and the query in
		/// DefaultUpdateRule also use it as an identifier.
		/// </summary>
		private const string m_ASSET = "WaterMeterComponent";

		protected short m_blankYear = 1;

		/// <summary>
		/// Type name of the applet that creates a service inspection for this component.
		/// </summary>
		protected override string m_APP_CREATESERVINSP 
		{
			get 
			{
				return @"Welririx.AssetManagement.Water.WMCCreateServiceInspApplet";
			}
		}

		/// <summary>
		/// Type name of the applet used to create or edit the component itself.
		/// </summary>
		protected override string m_APP_CREATEASSET 
		{
			get 
			{
				return @"Welririx.AssetManagement.Water.WaterComponentApplet";
			}
		}

		/// <summary>
		/// Viewer page path, built from the base PagePath.
		/// </summary>
		protected override string m_PAGE_INFOVIEWER 
		{
			get 
			{
				return base.PagePath + "/WaterComponent/WaterComponentInfoViewer.aspx";
			}
		}

		/// <summary>
		/// Runs the base defaults first, then registers the meter component and the asset location
		/// in CompList, because every other method here looks them up by these IDs.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;

			try 
			{
                result = base.SetDefaultValues();
                // Only the meter component is created with the current user; the location is
                // created without it.
                base.CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterMeterComponent", base.Context.CurrentUser), m_ASSET);
                base.CompList.Add(NewComponent("Welririx.AssetManagement.AssetLocation"), "AssetLocation");
			}
			catch(Exception e) 
			{
				OpenErrorBox(e);
			}
			return result;
		}

		/// <summary>
		/// Loads the meter by key, then loads its default location for the meter's address and
		/// asset type, and opens the viewer window only if every load succeeded.
		/// </summary>
		public override Result InitView(object objKey)
		{
			Result result = Result.Success;

			try
			{
				base.InitInfoViewer(objKey, m_ASSET);
				int key = Converter.CastToInt(objKey);
			
				// If no meter is registered, result stays Success and the window still opens
				// without any data loaded.
				IWaterMeterComponent meter = (IWaterMeterComponent)base.CompList.GetByID(m_ASSET);
				if (meter != null)
				{
					meter.AssetKey = key;

					result = meter.LoadByKey();

                    IAssetLocation assetLocation = (IAssetLocation)base.CompList.GetByID("AssetLocation");
                    // The location is loaded only after a successful meter load, because its
                    // lookup key comes from the meter's address and asset type.
                    if ( assetLocation != null && result.IsSuccess ) 
					{
						assetLocation.Address.AddressKey = meter.Address.AddressKey;
                        assetLocation.AssetType.AssetType = meter.AssetType.AssetType;
						result = assetLocation.Load();
					}


				}

				if ( result.IsSuccess ) 
				{
					result = OpenWindow( base.PagePath + "/WaterComponent/WaterComponentInfoViewer.aspx", Width, Height);
				}
				else
				{
					OpenMessageBox("Could not open InfoViewer: failed to load Water Meter Component.");
				}

			}
			catch(Exception e) 
			{
				OpenErrorBox(e);
			}
			return result;
		}

		/// <summary>
		/// Assigns this applet's instance ID to every tab page and loads the content of the
		/// location tab up front. When one of the location popups is the current view, it also
		/// refreshes the location, then hands over to the base load.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			IWaterMeterComponent component = (IWaterMeterComponent)CompList.GetByID(m_ASSET);

			if ( component != null ) 
			{
				TabPane tabs = (TabPane)FindControl("TPViewer"); 
				if (tabs != null) 
				{
					foreach (TabPage tp in tabs.Controls)
					{
						// AppletId is set on every tab, including tabs whose content is not loaded
						// here, so later tab events reach this instance.
						tp.AppletId = VContext.InstanceId;

						switch (tp.Method) 
						{
							case "Rule_swpLocation":
								result = tp.LoadContent(PagePath + "/WaterComponent/WMCViewer_Location.ascx");

								break;
						}
					}
				}

				// First popup: the location is reloaded for the meter's current address so the
				// popup shows the default values being offered.
				if ( Page.ViewPage == "AssetLocationInfoPopup.aspx" ) 
				{
					IAssetLocation a = (IAssetLocation)CompList.GetByID("AssetLocation");

					a.Address.AddressKey = component.Address.AddressKey;
					a.AssetType.AssetType = component.AssetType.AssetType;
					result = a.Load();

					// A location that is not found is cleared, so the popup shows blank fields
					// instead of values left over from an earlier load.
					if (result.IsNoDataFound) 
					{
						result = a.Clear();
					}
				}

				// Second popup: the same reload as above, then LoadData copies the meter's entered
				// location values into the edit boxes so they can be compared with the defaults.
				if ( Page.ViewPage == "AssetLocationInfoPopup2.aspx" ) 
				{
					IAssetLocation a = (IAssetLocation)CompList.GetByID("AssetLocation");

					a.Address.AddressKey = component.Address.AddressKey;
					a.AssetType.AssetType = component.AssetType.AssetType;
					result = a.Load();

					if (result.IsNoDataFound) 
					{
						result = a.Clear();
					}

                    // Results from here on are combined with += rather than replaced.
                    result += LoadData();

				}

                result += base.InitialLoad(component.AssetKey, 119);
            }
			
			return result;
		}

		/// <summary>
		/// After the base moves to the next record, both grids are rebuilt for it; the returned
		/// Result is the one from OnLoadComponentsGrid.
		/// </summary>
		public override Result InfoNextButtonClicked(object val, bool windowClosed)
		{
			Result result = Result.Success;

			result = base.InfoNextButtonClicked(val, windowClosed);
			result = OnLoadMetersGrid();
			result = OnLoadComponentsGrid();
			return result;
		}

		/// <summary>
		/// Mirror of InfoNextButtonClicked for the previous record.
		/// </summary>
		public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
		{
			Result result = Result.Success;

			result = base.InfoPreviousButtonClicked(val, windowClosed);
			result = OnLoadMetersGrid();
			result = OnLoadComponentsGrid();
			return result;
		}

		/// <summary>
		/// Save entry point. It validates the page and the child applets, then, if the meter's
		/// address differs from the stored asset's address, decides whether a location popup must
		/// be shown before saving.
		/// </summary>
		public Result PreUpdateRule() 
		{
			Result result = Result.Success;
			bool ok = true;

			if ( base.ValidatePageControls() ) 
			{
				result = base.ValidateChildApplets();
				// Continues only when child validation succeeds with severity Information.
				if (result.IsSuccess && result.Severity == ResultSeverity.Information) 
				{
					IWaterMeterComponent component = (IWaterMeterComponent)CompList.GetByID(m_ASSET);

					// Only address keys greater than 1 are checked; for any other key the save
					// goes straight to DefaultUpdateRule.
					if ( component != null && component.Address.AddressKey > 1 )
					{
						// A separate Asset is loaded so the address stored in the database can be
						// compared with the address being edited.
						IAsset asset = (IAsset)NewComponent("Welririx.AssetManagement.Asset");
						if ( asset != null ) 
						{
							asset.AssetKey = component.AssetKey;
							result = asset.LoadByKey();
							// Example: the stored asset has address key 40 and the edited meter
							// has 57, so the address changed and the location check runs. With
							// equal keys it is skipped and the save proceeds.
							if ( result.IsSuccess && !result.IsNoDataFound && asset.Address.AddressKey != component.Address.AddressKey ) 
							{
								IAssetLocation location = (IAssetLocation)CompList.GetByID("AssetLocation");

								if ( location != null ) 
								{
									location.Address.AddressKey = component.Address.AddressKey;
									location.AssetType.AssetType = component.AssetType.AssetType;
									result = location.Load();

									if (result.IsNoDataFound)
									{
										location.Clear();
									}

									// Location keys of 1 or less mean no default location was
									// found, and no popup is shown.
									if ( location.AssetLocationKey > 1 ) // We have a default location
									{
										// All location fields are blank or zero, so the first
										// popup offers the defaults. ok is false, so the save
										// waits for the popup's answer and the result is the one
										// from opening the window.
										if (component.Area.Code == "" && component.SubArea.Code == "" && component.District.Code == "" && component.Location.Code == "" 
											&& component.MapNumber == "" && component.Parcel.ParcelID == "" && component.XCoordinate == 0 && component.YCoordinate == 0 
											&& component.ZCoordinate == 0) 
										{
											ok = false;
											result = base.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup.aspx", 600, 516, "Asset Location InfoViewer");
										}
										else if (component.Area.Code == location.Area && component.SubArea.Code == location.SubArea && component.District.Code == location.District && 
											component.Location.Code == location.Location && component.MapNumber == location.MapNumber && component.Parcel.ParcelID == location.Parcel.ParcelID &&
											component.XCoordinate == location.XCoordinate && component.YCoordinate == location.YCoordinate && 
											component.ZCoordinate == location.ZCoordinate ) 
										{
											ok = true;
										}
										else 
										{
											ok = false;
											// Some fields differ from the defaults, so the second
											// popup offers three choices.
											result = base.OpenModalWindow(base.PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup2.aspx", 530, 561, "Asset Location InfoViewer");
										}
									}
								}
							}
						}
					}

					if ( ok ) 
						result = DefaultUpdateRule();
				}
			}
			return result;
		}

		/// <summary>
		/// Final save path. It rejects a duplicate unit ID. When a default location exists, it
		/// requires a position from 1 up to the location's Position and not used by another
		/// component at the same address. Only then does it call the base save.
		/// </summary>
		public override Result DefaultUpdateRule()
		{
			Result result = Result.Success;
			IWaterMeterComponent component = (IWaterMeterComponent)CompList.GetByID(m_ASSET);

			if ( component != null ) 
			{
                // On a duplicate the base save is skipped, and the message is attached to EBUnitID
                // without GetDecoratedName, unlike the position messages.
                if (IsDuplicateID(component))
                {
                    result = Result.Success;
                    // str starts as the key text and is passed by ref so LoadLocalString can
                    // overwrite it with the localized message.
                    string str = "IDExists";
                    result += base.LoadLocalString(ref str, "IDExists");
                    base.SetValidationMessage("EBUnitID", str);
                }
                else
                {
                    bool ok = true;

                    IAssetLocation location = (IAssetLocation)CompList.GetByID("AssetLocation");

                    // The location is reloaded here because this method is also reached from the
                    // popup handlers without going through PreUpdateRule.
                    location.AssetType.AssetType = component.AssetType.AssetType;
                    location.Address.AddressKey = component.Address.AddressKey;
                    result = location.Load();

                    if (result.IsNoDataFound)
                    {
                        location.Clear();
                    }

                    // Without a default location (key 1 or less), no position check is done.
                    if (location.AssetLocationKey > 1)   // We have a default location
                    {
                        if (component.Position > 0)
                        {
                            // Example: the location's Position is 4. A component position of 5
                            // gives PositionExceedsMax, 0 gives PositionNotValid, and 3 goes on to
                            // the occupancy query.
                            if (component.Position > location.Position)
                            {
                                ok = false;
                                string str = "PositionExceedsMax";
                                result += base.LoadLocalString(ref str, "PositionExceedsMax");
                                base.SetValidationMessage(base.GetDecoratedName("EBPosition"), str);
                            }
                            else
                            {

                                // Looks for any meter component with the same position and
                                // address; link receives the match.
                                IWaterMeterComponent link = (IWaterMeterComponent)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponent");
                                DBOperativeCollection criteria = new DBOperativeCollection();
                                DBOperativeCollection fieldsToSelect = new DBOperativeCollection();

                                fieldsToSelect.Add(new IDOperativeByCommonID("AssetManagement.Water", m_ASSET));
                                criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.Position", ComparisonOperator.EqualsTo, component.Position));
                                criteria.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.Address", ComparisonOperator.EqualsTo, component.Address.AddressKey));

                                result = link.Load(fieldsToSelect, criteria);

                                if (!result.IsNoDataFound)   // position already present in another Water Meter Component
                                {
                                    // A match whose asset key equals this component's is the
                                    // component itself, so re-saving an unchanged position is
                                    // allowed.
                                    if (link.AssetKey != component.AssetKey)
                                    {
                                        ok = false;
                                        string str = "PositionIsOccupied";
                                        result += base.LoadLocalString(ref str, "PositionIsOccupied");
                                        base.SetValidationMessage(base.GetDecoratedName("EBPosition"), str);
                                    }
                                }
                            }
                        }
                        else
                        {
                            ok = false;
                            string str = "PositionNotValid";
                            result += base.LoadLocalString(ref str, "PositionNotValid");
                            base.SetValidationMessage(base.GetDecoratedName("EBPosition"), str);
                        }
                    }

                    if (ok)
                        result = base.DefaultUpdateRule();
                }
			}
            return result;
		}

        /// <summary>
        /// Each Rule_swp handler expects the tab ID as its first key and fills that tab with its
        /// user control; an empty key array throws.
        /// </summary>
        public Result Rule_swpLocation(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_Location.ascx");

            return result;
        }

        /// <summary>
        /// Also loads the safety message collection, and its result is combined with the tab
        /// result.
        /// </summary>
        public Result Rule_swpAssociated(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_Associated.ascx");
            result += LoadSafetyMessageCollection();

            return result;
        }

        public Result Rule_swpNamePlate(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_NamePlate.ascx");

            return result;
        }

        public Result Rule_swpPerfInds(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_PerfInds.ascx");

            return result;
        }

        public Result Rule_swpHistory(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_History.ascx");

            return result;
        }

        public Result Rule_swpAttach(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_Attachment.ascx");

            return result;
        }

         public Result Rule_swpComments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_Comments.ascx");

            return result;
        }

        /// <summary>
        /// The grids are filled only after the tab content loaded successfully, because the grid
        /// controls come from that content.
        /// </summary>
        public Result Rule_swpMeterAssets(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], base.PagePath + "/WaterComponent/WMCViewer_MeterAssets.ascx");
            if (result.IsSuccess)
            {
                result = OnLoadMetersGrid();
                result = OnLoadComponentsGrid();
            }

            return result;
        }


        /// <summary>
        /// Builds a table of meters linked to this component and gives it to the gMeters grid.
        /// Column names must match the grid's column IDs, and the values in each row must follow
        /// the column order.
        /// </summary>
        protected Result OnLoadMetersGrid()
        {
            Result result = Result.Success;
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("gcAssetKey", typeof(int));
            dataTable.Columns.Add("gcID", typeof(string));
            dataTable.Columns.Add("gcDesc", typeof(string));

            IWaterMeterComponent component = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
            if (component != null)
            {
                IWaterMeterCollection collection = (IWaterMeterCollection)NewComponent("Welririx.AssetManagement.Water.WaterMeterCollection");
                if (collection != null)
                {
                    // Filters the meter collection by this component's asset key.
                    collection.MeterComponent = component.AssetKey;
                    result += collection.Load();

                    if (collection.Count > 0)
                    {
                        foreach (IWaterMeter child in collection)
                        {
                            dataTable.Rows.Add(new object[] { child.AssetKey, child.ID.ToString(), child.UnitDesc.ToString() });
                        }
                    }


                    Grid grid = null;
                    grid = (Grid)FindControl("gMeters");
                    if (grid != null)
                        grid.AddData(dataTable, false);
                    else
                    {

                        string decoratedName = GetDecoratedName("gMeters");
                        if (decoratedName != null)
                        {
                            GridState state = (GridState)GetControlValue(decoratedName);
                            if (state != null)
                            {
                                state.ClearData();
                                state.AddData(dataTable, false);
                            }


                        }
                    }

                }
            }
            return result;
        }


        /// <summary>
        /// Same as OnLoadMetersGrid, but lists components whose MasterComponent is this component,
        /// in the gComponents grid with gcC-prefixed columns.
        /// </summary>
        protected Result OnLoadComponentsGrid()
        {
            Result result = Result.Success;
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("gcCAssetKey", typeof(int));
            dataTable.Columns.Add("gcCID", typeof(string));
            dataTable.Columns.Add("gcCDesc", typeof(string));

            IWaterMeterComponent component = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
            if (component != null)
            {
                IWaterMeterComponentCollection collection = (IWaterMeterComponentCollection)NewComponent("Welririx.AssetManagement.Water.WaterMeterComponentCollection");
                if (collection != null)
                {
                    collection.MasterComponent = component.AssetKey;
                    result += collection.Load();

                    if (collection.Count > 0)
                    {
                        foreach (IWaterMeterComponent child in collection)
                        {
                            dataTable.Rows.Add(new object[] { child.AssetKey, child.ID.ToString(), child.UnitDesc.ToString() });
                        }
                    }

                    Grid grid = null;
                    grid = (Grid)FindControl("gComponents");
                    if (grid != null)
                        grid.AddData(dataTable, false);
                    else
                    {

                        string decoratedName = GetDecoratedName("gComponents");
                        if (decoratedName != null)
                        {
                            GridState state = (GridState)GetControlValue(decoratedName);
                            if (state != null)
                            {
                                state.ClearData();
                                state.AddData(dataTable, false);
                            }


                        }
                    }

                }
            }
            return result;
        }


        #region Location Tab
        /// <summary>
        /// Copies the meter's location fields into the EBEquip edit boxes, skipping any box that is
        /// not on the page; coordinates are shown with ToString.
        /// </summary>
        private Result LoadData()
		{
			Result result = Result.Success;
            IWaterMeterComponent meter = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
			if ( meter != null ) 
			{
				EditBox eb = (EditBox)FindControl("EBEquipArea");
				if (eb != null) 
				{
					eb.Text = meter.Area.Code;
				}
				eb = (EditBox)FindControl("EBEquipSubArea");
				if (eb != null) 
				{
					eb.Text = meter.SubArea.Code;
				}
				eb = (EditBox)FindControl("EBEquipDistrict");
				if (eb != null) 
				{
					eb.Text = meter.District.Code;
				}
				eb = (EditBox)FindControl("EBEquipLocation");
				if (eb != null) 
				{
					eb.Text = meter.Location.Code;
				}
				eb = (EditBox)FindControl("EBEquipMapNumber");
				if (eb != null) 
				{
					eb.Text = meter.MapNumber;
				}
				eb = (EditBox)FindControl("EBEquipParcel");
				if (eb != null) 
				{
					eb.Text = meter.Parcel.ParcelID;
				}
				eb = (EditBox)FindControl("EBEquipXCoord");
				if (eb != null) 
				{
					eb.Text = meter.XCoordinate.ToString();
				}
				eb = (EditBox)FindControl("EBEquipYCoord");
				if (eb != null) 
				{
					eb.Text = meter.YCoordinate.ToString();
				}
				eb = (EditBox)FindControl("EBEquipZCoord");
				if (eb != null) 
				{
					eb.Text = meter.ZCoordinate.ToString();
				}

			}
			return result;
		}
		#endregion

		#region Location Info Popups
		/// <summary>
		/// Go back to the main applet.
		/// </summary>
		public Result OnAssetLocationInfoPopupNo()
		{
			return CloseModalView("DefaultUpdateRule");
		}

		/// <summary>
		/// The Yes choice in the first popup replaces the meter's location with the defaults before
		/// saving.
		/// </summary>
		public Result OnAssetLocationInfoPopupYes()
		{
			return CloseModalView("UseDefaultLocationInformation");
		}

		/// <summary>
		/// Overwrites every location field of the meter with the default location, then saves
		/// through DefaultUpdateRule. The save runs even if either object is missing from CompList.
		/// </summary>
		public Result UseDefaultLocationInformation() 
		{
			Result result = Result.Success;
            IWaterMeterComponent meter = (IWaterMeterComponent)CompList.GetByID(m_ASSET);
			IAssetLocation location = (IAssetLocation)CompList.GetByID("AssetLocation");

			if ( meter != null && location != null ) 
			{
				meter.Area.Code = location.Area;
				meter.SubArea.Code = location.SubArea;
				meter.District.Code = location.District;
				meter.Location.Code = location.Location;
				meter.MapNumber = location.MapNumber;
				// The parcel is assigned by ParcelKey, while the comparisons in PreUpdateRule use
				// ParcelID.
				meter.Parcel.ParcelKey = location.Parcel.ParcelKey;
				meter.XCoordinate = location.XCoordinate;
				meter.YCoordinate = location.YCoordinate;
				meter.ZCoordinate = location.ZCoordinate;

			}

			result = DefaultUpdateRule();

			return result;
		}

		/// <summary>
		/// Fills only the meter's blank strings and zero coordinates from the default location and
		/// keeps what the user entered. Example: Area "N1" and X 0, with a default X of 512.3,
		/// keeps N1 and sets X to 512.3. It saves only when both objects exist.
		/// </summary>
		public Result UseEnteredLocationInformation() 
		{
			Result result = Result.Success;

			IAssetLocation location = (IAssetLocation)CompList.GetByID("AssetLocation");

			if (location != null)  
			{
				IWaterMeterComponent meter = (IWaterMeterComponent)CompList.GetByID(m_ASSET);

				if ( meter != null ) 
				{
					if (meter.Area.Code == "")
					{
						meter.Area.Code = location.Area;
					}
					if (meter.SubArea.Code == "")
					{
						meter.SubArea.Code = location.SubArea;
					}
					if (meter.District.Code == "")
					{
						meter.District.Code = location.District;
					}
					if (meter.Location.Code == "")
					{
						meter.Location.Code = location.Location;
					}
					if (meter.MapNumber == "")
					{
						meter.MapNumber = location.MapNumber;
					}
					if (meter.Parcel.ParcelID == "")
					{
						meter.Parcel.ParcelKey = location.Parcel.ParcelKey;
					}
					if (meter.XCoordinate == 0)
					{
						meter.XCoordinate = location.XCoordinate;
					}
					if (meter.YCoordinate == 0)
					{
						meter.YCoordinate = location.YCoordinate;
					}
					if (meter.ZCoordinate == 0)
					{
						meter.ZCoordinate = location.ZCoordinate;
					}

					result = DefaultUpdateRule();
				}
			}

			return result;
		}

		/// <summary>
		/// Cancel closes the modal view with false instead of naming a follow-up rule.
		/// </summary>
		public override Result DefaultCancelRule()
		{
			return this.CloseModalView(false);
		}

		/// <summary>
		/// Second popup, first button: keep the entered values and fill the gaps from the defaults.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button1()
		{
			return CloseModalView("UseEnteredLocationInformation");
		}

		/// <summary>
		/// Go back to the main applet.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button2()
		{
			return CloseModalView("UseDefaultLocationInformation");
		}

		/// <summary>
		/// Go back to the main applet.
		/// </summary>
		public Result OnAssetLocationInfoPopup2Button3()
		{
			return CloseModalView("DefaultUpdateRule");
		}

		#endregion
	}
}
