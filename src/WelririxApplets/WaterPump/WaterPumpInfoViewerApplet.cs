/*
 * An info viewer for water pump assets: it keeps a water pump entity and an asset location entity
 * in CompList, loads them by asset key and opens the viewer page, whose tabs are filled by the
 * Rule_swp handlers. A save goes through PreUpdateRule, which compares the pump's location with
 * the stored defaults for its address and either saves at once or opens one of two modal popups.
 * The popup handlers close the modal view naming the method to continue with, which may copy
 * default location fields onto the pump before DefaultUpdateRule saves. SetDefaultValues adds both
 * entities under the IDs that every other method looks up.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
	public class WaterPumpInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
	{
		#region Constants
		/// <summary>
		/// CompList ID of the pump entity; m_ASSET holds the same text but is passed to
		/// InitInfoViewer.
		/// </summary>
		private const string m_WATERPUMP = "WaterPump";
		private const string m_WATERPUMPMoniker	= "Welririx.AssetManagement.Water.WaterPump";
		private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
		private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
		private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
		private const string m_ADDRESSMoniker = "Welririx.Property.Address";
		
		/// <summary>
		/// Fixed asset type set on the pump in OnAddressPopupClosed and passed to the base
		/// InitialLoad.
		/// </summary>
		private const int m_AssetType = 44;

		private const string m_ASSET = "WaterPump";

		#endregion

		#region Properties
		protected override string m_APP_CREATESERVINSP
		{
			get 
			{ 
				return "Welririx.AssetManagement.Water.WPCreateServiceInspApplet";
			}
		}

		protected override string m_APP_CREATEASSET
		{
			get 
			{ 
				return "Welririx.AssetManagement.Water.WaterPumpApplet";
			}
		}

		/// <summary>
		/// Opened by InitView, but only after every load has succeeded.
		/// </summary>
		protected override string m_PAGE_INFOVIEWER
		{
			get { return PagePath + "/WaterPump/WaterPumpInfoViewer.aspx";}
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs the base defaults first, then adds the pump (created for the current user) as
		/// "WaterPump" and the location as "AssetLocation". If an exception occurs, it is shown in
		/// an error box and the base result is returned.
		/// </summary>
		protected override Result SetDefaultValues() 
		{
			Result result = Result.Success;
			try
			{
				result = base.SetDefaultValues();
				CompList.Add(NewComponent(m_WATERPUMPMoniker, Context.CurrentUser) ,m_WATERPUMP);
				CompList.Add(NewComponent(m_ASSETLOCATIONMoniker) ,"AssetLocation");		
		
			}
			catch (Exception ex)
			{
				OpenErrorBox(ex);
			}
			return result;
		}
	
		/// <summary>
		/// Loads the pump by the key converted from objKey, then loads the location for the pump's
		/// address and asset type. A failed load shows a message box instead of the window. If the
		/// pump is not in CompList, nothing loads and the window still opens.
		/// </summary>
		public override Result InitView(object objKey)
		{
			Result result = Result.Success;

			try
			{
				InitInfoViewer(objKey, m_ASSET);

				int key = Converter.CastToInt(objKey);

				IWaterPump theBE = (IWaterPump) CompList.GetByID(m_WATERPUMP);
				if (theBE != null)
				{
					theBE.AssetKey = key;
					result = theBE.LoadByKey();

					IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");
					// The location is loaded only after a successful pump load, because it reads
					// the pump's address key.
					if (assetLocation != null && result.IsSuccess)
					{
						assetLocation.Address.AddressKey = theBE.Address.AddressKey;
						assetLocation.AssetType.AssetType = theBE.AssetType.AssetType;
						result = assetLocation.Load();
					}
				}

				if (result.IsSuccess)
				{
					result = OpenWindow(m_PAGE_INFOVIEWER, Width, Height);
				}
				else
				{
					OpenMessageBox("Could not open InfoViewer: failed to load water pump.");
				}
			}
			catch(Exception ex)
			{
				OpenErrorBox(ex);
			}

			return result;
		}

		/// <summary>
		/// Fills both TIME unit dropdowns and gives each TPViewer tab this applet's instance id.
		/// When rendering one of the two location popups, it also reloads the location defaults,
		/// then runs the base load with the pump's key and m_AssetType.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			result += LoadUOMDropDownBox("ddbExpLifeUOM", "TIME");
			result += LoadUOMDropDownBox("ddbMtbfUOM", "TIME");

			IWaterPump biztalk = (IWaterPump) CompList.GetByID(m_WATERPUMP);
			if (biztalk != null)
			{
				TabPane tab = (TabPane) FindControl("TPViewer");
				if (tab != null)
				{
					// Only the tab whose Method is Rule_swpLocation gets its content here; the
					// other tabs are filled later by their own Rule_swp handler.
					foreach (TabPage tpg in tab.Controls)
					{
						tpg.AppletId = VContext.InstanceId;

						string method = tpg.Method;
						switch (method)
						{
							case "Rule_swpLocation":
								result = tpg.LoadContent(PagePath + "/WaterPump/WPViewer_Location.ascx");
								break;
						}
					}
				}

				if (Page.ViewPage == "AssetLocationInfoPopup.aspx")
				{
					IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");
					assetLocation.Address.AddressKey = biztalk.Address.AddressKey;
					assetLocation.AssetType.AssetType = biztalk.AssetType.AssetType;
					result = assetLocation.Load();

					// When no defaults exist for the address, the location is cleared so the popup
					// shows empty fields rather than stale ones.
					if (result.IsNoDataFound)
						result = assetLocation.Clear();
				}

				if (Page.ViewPage == "AssetLocationInfoPopup2.aspx")
				{
					IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");
					assetLocation.Address.AddressKey = biztalk.Address.AddressKey;
					assetLocation.AssetType.AssetType = biztalk.AssetType.AssetType;
					result = assetLocation.Load();

					if (result.IsNoDataFound)
						result = assetLocation.Clear();

					// The second popup also puts the pump's own location values into the EBEquip
					// boxes, so entered and default values appear together.
					result += LoadData();				
				}

				result += InitialLoad(biztalk.AssetKey, m_AssetType);
			}

			return result;
		}

		/// <summary>
		/// The string-id overload loads the same dropdowns and then defers entirely to the base
		/// load.
		/// </summary>
		protected override Result InitialLoad(string id)
		{
			Result result = Result.Success;

			result += LoadUOMDropDownBox("ddbExpLifeUOM", "TIME");
			result += LoadUOMDropDownBox("ddbMtbfUOM", "TIME");

			result += base.InitialLoad(id);

			return result;
		}
		#endregion

		#region Rule
				
		/// <summary>
		/// Continues only if page controls validate and child applets return success with
		/// Information severity. For a pump with address key above 1 whose stored asset has a
		/// different address, it loads the defaults for the new address. If defaults exist: an
		/// all-blank pump location opens popup 1, a location identical to the defaults saves
		/// directly, and anything else opens popup 2. Every path that opens no popup saves at once.
		/// </summary>
		public Result PreUpdateRule()
		{
			Result result = Result.Success;
			bool blndifferentAsBaseAsset = true;

			if (ValidatePageControls())
			{
				result = ValidateChildApplets();
				if (result.IsSuccess && result.Severity == ResultSeverity.Information)
				{
					IWaterPump theBE = (IWaterPump) CompList.GetByID("WaterPump");
					if(theBE != null && theBE.Address.AddressKey > 1)
					{
						IAsset theAsset = (IAsset) NewComponent(m_ASSETMoniker);
						if (theAsset != null)
						{
							theAsset.AssetKey = theBE.AssetKey;
							result = theAsset.LoadByKey();
							if(result.IsSuccess && !result.IsNoDataFound 
								&& theAsset.Address.AddressKey != theBE.Address.AddressKey)
							{
								IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");

								if (assetLocation != null)
								{
									assetLocation.Address.AddressKey = theBE.Address.AddressKey;
									assetLocation.AssetType.AssetType = theBE.AssetType.AssetType;
									result = assetLocation.Load();

									if (result.IsNoDataFound)
									{
										assetLocation.Clear();
									}

									// Example: a pump with Area "N", everything else blank and all
									// coordinates 0, against defaults with Area "N" plus other
									// fields set, is neither all-blank nor equal, so popup 2
									// opens.
									if (assetLocation.AssetLocationKey > 1)
									{
										if (
											(theBE.Area.Code == "")
											&& (theBE.SubArea.Code == "")
											&& (theBE.District.Code == "")
											&& (theBE.Location.Code == "")
											&& (theBE.MapNumber == "")
											&& (theBE.Parcel.ParcelID == "")
											&& (theBE.XCoordinate == 0d)
											&& (theBE.YCoordinate == 0d)
											&& (theBE.ZCoordinate == 0d)
											)
										{
											// The save is deferred to whichever method the modal
											// view is later closed with (see the
											// OnAssetLocationInfoPopup handlers).
											blndifferentAsBaseAsset = false;
											result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup.aspx", 600, 516, "Asset Location InfoViewer");
										}										
										else if (
											(theBE.Area.Code == assetLocation.Area)
											&& (theBE.SubArea.Code == assetLocation.SubArea)
											&& (theBE.District.Code == assetLocation.District)
											&& (theBE.Location.Code == assetLocation.Location)
											&& (theBE.MapNumber == assetLocation.MapNumber)
											&& (theBE.Parcel.ParcelID == assetLocation.Parcel.ParcelID)
											&& (theBE.XCoordinate == assetLocation.XCoordinate)
											&& (theBE.YCoordinate == assetLocation.YCoordinate)
											&& (theBE.ZCoordinate == assetLocation.ZCoordinate)
											)
										{
											blndifferentAsBaseAsset = true;
										}
										else										
										{
											blndifferentAsBaseAsset = false;
											result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationInfoPopup2.aspx", 530, 561, "Asset Location InfoViewer");
										}

									}
								}
							}
						}
					}

					
					if (blndifferentAsBaseAsset)
						result = DefaultUpdateRule();
				}
			}

			return result;
		}	
	
		/// <summary>
		/// Expects the chosen address key as a boxed int in addrKeys[0]; an empty array or another
		/// type throws. It loads that address and asks the pump whether a position is required
		/// there, then sends a command setting EBPosition's Required attribute to the answer.
		/// </summary>
		public Result OnAddressPopupClosed(params object[] addrKeys)
		{
			Result result = Result.Success;
			bool required = false;
			IWaterPump theBE = (IWaterPump) CompList.GetByID(m_WATERPUMP);
			// Set before IsPositionRequired so the check runs with this applet's asset type.
			theBE.AssetType.AssetType= m_AssetType;

			int intaddrKey = (int) addrKeys[0];
			IAddress theAddress = (IAddress) Core.ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
			theAddress.AddressKey = intaddrKey;
			result += theAddress.LoadByKey();
			if (result.IsSuccess)
			{
				result += theBE.IsPositionRequired(theAddress, ref required);
				if (result.IsSuccess)
				{
					Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName("EBPosition"), "Required", required));
				}
			}

			return result;
		}

		/// <summary>
		/// Revalidates the child applets, then refuses a duplicate ID, or else reloads the location
		/// defaults for the pump's current address and type before the base save. Position failure
		/// codes from the base save become localized messages on EBPosition.
		/// </summary>
		public override Result DefaultUpdateRule()
		{
			Result result = Result.Success;
			result = ValidateChildApplets();
			if (result.IsSuccess && result.Severity == ResultSeverity.Information)
			{
				IWaterPump theBE = (IWaterPump) CompList.GetByID(m_WATERPUMP);
				
				if(theBE != null) 
				{
					if (IsDuplicateID(theBE))
					{
						// Reset to Success, so a duplicate ID is reported only through the
						// validation message on EBUnitID and nothing is saved.
						result = Result.Success;
						string resultMessage = "IDExists";
						result += LoadLocalString(ref(resultMessage), "IDExists");
						SetValidationMessage("EBUnitID", resultMessage);
					}
					else
					{
						IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");							
						assetLocation.AssetType.AssetType = theBE.AssetType.AssetType;
						assetLocation.Address.AddressKey = theBE.Address.AddressKey;
						result = assetLocation.Load();
						if (result.IsNoDataFound)
						{
							assetLocation.Clear();
						}

						result = base.DefaultUpdateRule();
						if (result.HasFailed)
						{
							string validationMessage = NullDefault.StringDefault;
							string errorMessageKey = NullDefault.StringDefault;
							// Failure codes 4610003 to 4610006 map to message keys. Any other code
							// leaves the key empty and returns the base failure unchanged. When a
							// key is found, the returned result becomes that of loading the
							// string.
							switch (result.Code)
							{
								case 4610003L:
									errorMessageKey = "NoPositionFound";
									break;
								
								case 4610004L:
									errorMessageKey = "PositionExceedsMax";
									break;

								case 4610005L:
									errorMessageKey = "PositionIsOccupied";
									break;

								case 4610006L:
									errorMessageKey = "PositionNotValid";
									break;
							}
							if (errorMessageKey != NullDefault.StringDefault)
							{
								result = LoadLocalString(ref(validationMessage), errorMessageKey);
								SetValidationMessage(GetDecoratedName("EBPosition"), validationMessage);
							}
						}
					}
				}
			}
			return result;
		}
			
		/// <summary>
		/// Each tab handler casts keys[0] to the tab id and has FillTab load its .ascx into that
		/// tab for VContext.SourceID.
		/// </summary>
		public Result Rule_swpLocation(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_Location.ascx");
			return result;
		}

		public Result Rule_swpStructural(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_Structural.ascx");
			return result;
		}

		public Result Rule_swpAssociated(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_Associated.ascx");
			// Only the associated tab also reloads the safety message collection.
			result += LoadSafetyMessageCollection ();
			return result;
		}

		public Result Rule_swpNamePlate(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_NamePlate.ascx");
			return result;
		}

		public Result Rule_swpPerfInds(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_PerfInds.ascx");
			return result;
		}

		public Result Rule_swpHistory(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_History.ascx");
			return result;
		}

		public Result Rule_swpAttach(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_Attachment.ascx");
			return result;
		}

		public Result Rule_swpComments(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterPump/WPViewer_Comments.ascx");
			return result;
		}

		#endregion

		/// <summary>
		/// Copies the pump's area, sub-area, district and location codes, map number, parcel ID and
		/// coordinates into the EBEquip boxes; any box not found is skipped. Coordinates use
		/// default ToString formatting, and the result is always Success.
		/// </summary>
		private Result LoadData()
		{
			Result result = Result.Success;
						
			IWaterPump biztalk = (IWaterPump) CompList.GetByID(m_WATERPUMP);
			if(biztalk != null)
			{
				EditBox ebox = (EditBox) FindControl("EBEquipArea");
				if (ebox != null)
				{
					ebox.Text = biztalk.Area.Code;
				}

				ebox = (EditBox)FindControl("EBEquipSubArea");
				if(ebox !=null)
				{
					ebox.Text = biztalk.SubArea.Code;
				}

				ebox = (EditBox)FindControl("EBEquipDistrict");
				if(ebox !=null)
				{
					ebox.Text = biztalk.District.Code;
				}

				ebox = (EditBox)FindControl("EBEquipLocation");
				if(ebox !=null)
				{
					ebox.Text = biztalk.Location.Code;
				}

				ebox = (EditBox) FindControl("EBEquipMapNumber");
				if (ebox != null)
				{
					ebox.Text = biztalk.MapNumber;
				}

				ebox = (EditBox) FindControl("EBEquipParcel");
				if (ebox != null)
				{
					ebox.Text = biztalk.Parcel.ParcelID;
				}

				ebox = (EditBox) FindControl("EBEquipXCoord");
				if (ebox != null)
				{
					ebox.Text = biztalk.XCoordinate.ToString();
				}

				ebox = (EditBox) FindControl("EBEquipYCoord");
				if (ebox != null)
				{
					ebox.Text = biztalk.YCoordinate.ToString();
				}

				ebox = (EditBox) FindControl("EBEquipZCoord");
				if (ebox != null)
				{
					ebox.Text = biztalk.ZCoordinate.ToString();
				}
			}
			return result;
		}


		/// <summary>
		/// Closes the modal view naming DefaultUpdateRule, so the pump is saved with its values
		/// unchanged.
		/// </summary>
		public Result OnAssetLocationInfoPopupNo()
		{
			return CloseModalView("DefaultUpdateRule");
			
		}

		public Result OnAssetLocationInfoPopupYes()
		{
			return CloseModalView("UseDefaultLocationInformation");
		}

		/// <summary>
		/// Overwrites every location field of the pump with the defaults and then saves. The parcel
		/// is copied by key, not by ID. If either entity is missing, it saves without copying.
		/// </summary>
		public Result UseDefaultLocationInformation()
		{
			Result result = Result.Success;

			IWaterPump theBE = (IWaterPump) CompList.GetByID(m_WATERPUMP);
			IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");
			if (theBE != null && assetLocation != null)
			{
				theBE.Area.Code = assetLocation.Area;
				theBE.SubArea.Code = assetLocation.SubArea;
				theBE.District.Code = assetLocation.District;
				theBE.Location.Code = assetLocation.Location;
				theBE.MapNumber = assetLocation.MapNumber;
				theBE.Parcel.ParcelKey = assetLocation.Parcel.ParcelKey;
				theBE.XCoordinate = assetLocation.XCoordinate;
				theBE.YCoordinate = assetLocation.YCoordinate;
				theBE.ZCoordinate = assetLocation.ZCoordinate;
			}
			result = DefaultUpdateRule();		
			return result;
		}

		/// <summary>
		/// Fills only the pump's blank fields: empty codes, map number or parcel ID, and
		/// coordinates exactly 0, take the default, while entered values are kept. For example,
		/// Area "N", X 12.5 and Y 0 become Area "N", X 12.5 and the default Y. If either entity is
		/// missing, it returns Success without saving.
		/// </summary>
		public Result UseEnteredLocationInformation()
		{
			Result result = Result.Success;

			IAssetLocation assetLocation = (IAssetLocation) CompList.GetByID("AssetLocation");
			if (assetLocation != null)
			{
				IWaterPump theBE = (IWaterPump) CompList.GetByID(m_WATERPUMP);
				if (theBE != null)
				{
					if (theBE.Area.Code == "")
					{
						theBE.Area.Code = assetLocation.Area;
					}
					if (theBE.SubArea.Code == "")
					{
						theBE.SubArea.Code = assetLocation.SubArea;
					}
					if (theBE.District.Code == "")
					{
						theBE.District.Code = assetLocation.District;
					}
					if (theBE.Location.Code == "")
					{
						theBE.Location.Code = assetLocation.Location;
					}
					if (theBE.MapNumber == "")
					{
						theBE.MapNumber = assetLocation.MapNumber;
					}
					if (theBE.Parcel.ParcelID == "")
					{
						theBE.Parcel.ParcelKey = assetLocation.Parcel.ParcelKey;
					}
					if (theBE.XCoordinate == 0d)
					{
						theBE.XCoordinate = assetLocation.XCoordinate;
					}

					if (theBE.YCoordinate == 0d)
					{
						theBE.YCoordinate = assetLocation.YCoordinate;
					}

					if (theBE.ZCoordinate == 0d)
					{
						theBE.ZCoordinate = assetLocation.ZCoordinate;
					}

					result = DefaultUpdateRule();
				}
			}
			return result;
		}

		/// <summary>
		/// Cancel closes the modal view with false instead of a method name.
		/// </summary>
		public override Result DefaultCancelRule()
		{
			return CloseModalView(false);
		}

		/// <summary>
		/// The three handlers continue, respectively, with the entered values plus defaults for
		/// blanks, with all defaults, or with a save as is.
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
	}
}
