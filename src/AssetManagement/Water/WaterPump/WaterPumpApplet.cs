/*
 * Drives creation of a water pump asset: it keeps a pump component and an asset-location component
 * in CompList, checks the unit ID and position before leaving the create step, and on save
 * compares the pump's location fields with the asset location stored for its address. Depending on
 * that comparison, PreSaveRule either calls FinishRule directly or opens one of two popups. The
 * popup handlers set two flags that FinishRule reads, through UseAssetLocInfo, to copy location
 * data into the pump before AddAsset. The flags and the loaded location key are kept between
 * requests by SaveStateSettings and RetrieveStateSettings and removed by CleanUpStateSettings.
 */
using System;
using System.Web;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Water Applet for Managing WaterPump Assets.
	/// </summary>
	/// <seealso cref="AssetManagementApplet"/>
	/// <seealso cref="IWaterPump"/>
	public class WaterPumpApplet : AssetManagementApplet
	{

		#region Constants

		/// <summary>
		/// The name of the WaterPump component.
		/// </summary>
		private const String m_WATERPUMP = "WaterPump";

		/// <summary>
		/// The name of the component being edited on this page.
		/// </summary>
		private const String m_WATERPUMPMoniker = "Welririx.AssetManagement.Water.WaterPump";

		/// <summary>
		/// The name of the asset location component.
		/// </summary>
		private const String m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";

		/// <summary>
		/// The name of the asset location history component.
		/// </summary>
		private const String m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";

		/// <summary>
		/// The name of the Asset component.
		/// </summary>
		private const String m_ASSETMoniker = "Welririx.AssetManagement.Asset";

		/// <summary>
		/// Moniker used by OnAddressPopupClosed to create a fresh address component for the key
		/// returned from the address popup.
		/// </summary>
		private const String m_ADDRESSMoniker = "Welririx.Property.Address";


		/// <summary>
		/// The asset type.
		/// </summary>
		private const int m_AssetType = 44;

		#endregion Constants

		#region Fields

		/// <summary>
		/// Key of the asset location found for the pump's address; PreSaveRule sets it and
		/// InitialLoad uses it to reload that location when a popup page opens.
		/// </summary>
		private int m_AssetLocationKey;
		/// <summary>
		/// When true, FinishRule calls UseAssetLocInfo before AddAsset; the popup handlers set it,
		/// and PreSaveRule clears it when no address is chosen.
		/// </summary>
		private bool m_UseAssetLocInfo;
		/// <summary>
		/// Chooses how UseAssetLocInfo copies: true overwrites every location field of the pump,
		/// false fills only fields that are empty or zero.
		/// </summary>
		private bool m_UseOnlyAssetLocInfo;

		#endregion Fields

		#region Overridden Applet Properties

		/// <summary>
		/// Gets the name of the AssetManagement component.
		/// </summary>
		/// <value>The name of the AssetManagement component.</value>
		/// <remarks>
		/// This name must match the name of the child component that is being used with
		/// this applet.
		/// </remarks>
		protected override string m_ASSET
		{
			get
			{
				// The same string is the key under which SetDefaultValues adds the pump to
				// CompList, and OnAddressPopupClosed looks the pump up by m_WATERPUMP directly, so
				// the two keys must stay equal.
				return m_WATERPUMP;
			}
		}

		/// <summary>
		/// Gets the PagePath to the new Create page.
		/// </summary>
		/// <value>The page to be used for the create window.</value>
		public override string CreatePageURL
		{
			get
			{
				return this.PagePath + "/WaterPump/CreateWaterPumpAsset.aspx";
			}
		}

		/// <summary>
		/// Gets the PagePath to the Add existing page.
		/// </summary>
		/// <value>The page to be used for the add existing window.</value>
		public override string AddPageURL
		{
			get
			{
				return this.PagePath + "/WaterPump/WaterPumpAdd.aspx";
			}
		}

		#endregion Overridden Applet Properties



        /// <summary>
        /// This function takes the UnitID as an argument and checks
        /// whether is already taken or not
        /// </summary>
        /// <param name="UnitID">UnitID this variable takes the value of UnitID</param>
        /// <returns>True if a WaterPump with this UnitID already exists.</returns>		
        protected bool DoesUnitIDExist(String UnitID)
        {
            // A fresh component is used so the lookup does not disturb the pump being edited in
            // CompList.
            Result result = Result.Success;

            //Create an instance of the WaterPump Component
            IWaterPump objWaterPump = (IWaterPump)NewComponent(m_WATERPUMPMoniker);

            //Set the key of the object to the Unit ID
            objWaterPump.ID = UnitID;

            //Load the object and check if data is not found

            result = objWaterPump.LoadByID();

            // Any result other than no-data-found counts as taken, so a failed load also blocks
            // creation.
            return !result.IsNoDataFound;
        }



        protected override Welririx.Core.Result SetDefaultValues()
        {
            // The components are registered only when the base defaults succeed; otherwise the
            // base result is returned and CompList stays without them.
            Result result = base.SetDefaultValues();

            if (result.IsSuccess)
            {
                IWaterPump WaterPump = (IWaterPump)NewComponent(m_WATERPUMPMoniker);
                if (WaterPump != null)
                {
                    // AutoLoad is turned off because the pump is a new record filled from the
                    // page, not loaded by key.
                    WaterPump.ProcessCollectionsRecursively = true;
                    WaterPump.AutoLoad = false;

                    // Every later lookup of the pump (LoadData, OnNextFromCreateAsset,
                    // PreSaveRule, FinishRule, UseAssetLocInfo) goes through this key.
                    CompList.Add(WaterPump, m_ASSET);
                }

                IAssetLocation AssetLocation = (IAssetLocation)NewComponent(m_ASSETLOCATIONMoniker);

                if (AssetLocation != null)
                {
                    // The literal key "AssetLocation" is repeated in InitialLoad,
                    // OnNextFromCreateAsset, PreSaveRule and UseAssetLocInfo and must match in
                    // each.
                    CompList.Add(AssetLocation, "AssetLocation");
                }

            }


            return result;
        }
		
		/// <summary>
		/// Closes the first popup and continues with FinishRule without changing either flag.
		/// </summary>
		public Result OnAssetLocationPopupNo()
		{
			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Closes the first popup and asks FinishRule to replace every location field of the pump
		/// with the stored asset location.
		/// </summary>
		public Result OnAssetLocationPopupYes()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = true;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Closing the modal view with false ends the popup without running FinishRule, so nothing
		/// is saved.
		/// </summary>
		public override Result DefaultCancelRule()
		{
			return (CloseModalView(false));
		}

		/// <summary>
		/// Second popup, first choice: keep the pump's own location values and fill only the empty
		/// ones from the stored location.
		/// </summary>
		public Result OnAssetLocationPopup2Button1()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = false;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Second popup, second choice: overwrite all of the pump's location values with the stored
		/// location.
		/// </summary>
		public Result OnAssetLocationPopup2Button2()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = true;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Second popup, third choice: save without copying; m_UseOnlyAssetLocInfo is left as it
		/// was because UseAssetLocInfo is then not called.
		/// </summary>
		public Result OnAssetLocationPopup2Button3()
		{
			m_UseAssetLocInfo = false;
			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Copies the pump's current location fields into the popup's edit boxes so they can be
		/// shown next to the stored location; any box missing from the page is skipped, and the
		/// result is always Success.
		/// </summary>
		private Result LoadData()
		{
			Result result = Result.Success;

			IWaterPump WaterPump = (IWaterPump)
				CompList.GetByID(m_ASSET);

			if (WaterPump != null)
			{
				EditBox EBEquipArea = (EditBox)FindControl("EBEquipArea");
				if (EBEquipArea != null)
					EBEquipArea.Text = WaterPump.Area.Code;

				EditBox EBEquipSubArea = (EditBox)FindControl("EBEquipSubArea");
				if (EBEquipSubArea != null)
					EBEquipSubArea.Text = WaterPump.SubArea.Code;

				EditBox EBEquipDistrict = (EditBox)FindControl("EBEquipDistrict");
				if (EBEquipDistrict != null)
					EBEquipDistrict.Text = WaterPump.District.Code;

				EditBox EBEquipLocation = (EditBox)FindControl("EBEquipLocation");
				if (EBEquipLocation != null)
					EBEquipLocation.Text = WaterPump.Location.Code;

				EditBox EBEquipMapNumber = (EditBox)FindControl("EBEquipMapNumber");
				if (EBEquipMapNumber != null)
					EBEquipMapNumber.Text = WaterPump.MapNumber;

				EditBox EBEquipParcel = (EditBox)FindControl("EBEquipParcel");
				if (EBEquipParcel != null)
					EBEquipParcel.Text = WaterPump.Parcel.ParcelID;

				EditBox EBEquipXCoord = (EditBox)FindControl("EBEquipXCoord");
				if (EBEquipXCoord != null)
					EBEquipXCoord.Text = WaterPump.XCoordinate.ToString();

				EditBox EBEquipYCoord = (EditBox)FindControl("EBEquipYCoord");
				if (EBEquipYCoord != null)
					EBEquipYCoord.Text = WaterPump.YCoordinate.ToString();

				EditBox EBEquipZCoord = (EditBox)FindControl("EBEquipZCoord");
				if (EBEquipZCoord != null)
					EBEquipZCoord.Text = WaterPump.ZCoordinate.ToString();
			}

			return result;
		}

        /// <summary>
        /// Initializes the applet with default values instead of a collection
        /// </summary>
        /// <returns>The result of the initial run</returns>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            // The tab title is set first, on every initial load, including the popup pages.
            SetViewTabTitle(GetLocalString("CreateAssetTitle"));

            // The first popup page reloads the stored asset location by the key that PreSaveRule
            // saved in state.
            if (Page.ViewPage == "AssetLocationPopup.aspx")
            {
                IAssetLocation AssetLocation = (IAssetLocation)this.CompList.GetByID("AssetLocation");

                if (AssetLocation != null)
                {
                    AssetLocation.AssetLocationKey = m_AssetLocationKey;
                    result += AssetLocation.LoadByKey();
                }
            }

			// The second popup also reloads the stored location and then fills the edit boxes with
			// the pump's values through LoadData.
			if (Page.ViewPage == "AssetLocationPopup2.aspx")
			{
				IAssetLocation AssetLocation = (IAssetLocation)this.CompList.GetByID("AssetLocation");

				if (AssetLocation != null)
				{
					AssetLocation.AssetLocationKey = m_AssetLocationKey;
					result += AssetLocation.LoadByKey();
				}

				result = LoadData();
			}

            // The base load gets 44, the same value as m_AssetType.
            result += base.InitialLoad(44);

            return result;
        } // protected Result InitialLoad()


        /// <summary>
		/// Initializes the applet with a collection of components
		/// </summary>
		/// <param name="id">The ID of the component collection to be loaded</param>
		/// <returns>The result of the initial run</returns>
		protected override Result InitialLoad(String id)
		{
			Result result = Result.Success;

			// Both unit-of-measure dropdowns are filled from the TIME category; the results are
			// added with += so a failure in any step stays in the returned result.
			result += LoadUOMDropDownBox("ddbExpLifeUOM", "TIME");
			result += LoadUOMDropDownBox("ddbMtbfUOM", "TIME");
			result += base.InitialLoad(id);

			return result;
		} // protected Result InitialLoad()


        /// <summary>
        /// Create a new component setting all properties and adding the new Entity
        /// to the component's collection.
        /// This method adds the appropriate information for a new component into
        /// the Component
        /// </summary>
        public override Result OnNextFromCreateAsset()
        {
            Result result = Result.Success;

            // Work continues only when the page controls validate and the child applets return
            // success with Information severity; otherwise the validation result is returned
            // unchanged.
            if (ValidatePageControls())
            {
                result = ValidateChildApplets();
                if (result.IsSuccess &&
                result.Severity == ResultSeverity.Information)
                {
                    IWaterPump WaterPump = (IWaterPump)
                    CompList.GetByID(m_ASSET);

                    if (WaterPump != null)
                    {

                        if (DoesUnitIDExist(WaterPump.ID))
                        {
                            // The result is reset to success so a taken ID shows a field message
                            // on EBUnitID instead of failing the step.
                            result = Result.Success;

                            String message = "IDExists";
                            result += LoadLocalString(
                                ref message,
                                "IDExists");

                            SetValidationMessage("EBUnitID", message);
                        }
						else
						{
							bool validPosition = true;
							
							// The stored location is looked up by the pump's address key together
							// with the water pump asset type.
							IAssetLocation AssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
							AssetLocation.Address.AddressKey = WaterPump.Address.AddressKey;
							AssetLocation.AssetType.AssetType = m_AssetType;
							result = AssetLocation.Load();
							// Without a stored location there is no limit to check against, so any
							// positive position is rejected, while a position of zero or less
							// passes.
							if (result.IsNoDataFound)
							{
								if (WaterPump.Position > 0)
								{
									validPosition = false;

									String message = "PositionExceedsMax";
									result += LoadLocalString(
										ref message,
										"PositionExceedsMax");

									SetValidationMessage("EBPosition", message);
								}
							}
							else
							{
								if (WaterPump.Position > 0)
								{
									// Example: with a stored Position of 4, a pump position of 5
									// is rejected as exceeding the maximum, and 3 goes on to the
									// occupancy check below.
									if (WaterPump.Position > AssetLocation.Position)
									{
										validPosition = false;

										String message = "PositionExceedsMax";
										result += LoadLocalString(
											ref message,
											"PositionExceedsMax");

										SetValidationMessage("EBPosition", message);
									}
									else
									{
										// Searches for another water pump with the same position
										// at the same address, using a fresh component so the pump
										// being created is untouched.
										IWaterPump checkComp = (IWaterPump)NewComponent(m_WATERPUMPMoniker);

										DBOperativeCollection opsList = new DBOperativeCollection();
										DBOperativeCollection cmnList = new DBOperativeCollection();

										cmnList.Add(new IDOperativeByCommonID(
											"AssetManagement.Water",
											m_WATERPUMP));

										opsList.Add(new IDOperativeByCommonID(
											"AssetManagement.Water",
											"WaterPump.Position",
											ComparisonOperator.Equal,
											WaterPump.Position));

										opsList.Add(new IDOperativeByCommonID(
											"AssetManagement.Water",
											"WaterPump.Address",
											ComparisonOperator.Equal,
											WaterPump.Address.AddressKey));

										result = checkComp.Load(cmnList, opsList);
										// Any result other than no-data-found, a failed query
										// included, marks the position as occupied.
										if (!result.IsNoDataFound)
										{
											validPosition = false;

											String message = "PositionIsOccupied";
											result += LoadLocalString(
												ref message,
												"PositionIsOccupied");

											SetValidationMessage("EBPosition", message);
										}
									}
								}
								else
								{
									// When a stored location exists, a position of zero or less is
									// rejected.
									validPosition = false;

									String message = "PositionNotValid";
									result += LoadLocalString(
										ref message,
										"PositionNotValid");

									// This branch passes the decorated control name, while the
									// other position messages pass the plain name.
									SetValidationMessage(GetDecoratedName("EBPosition"), message);
								}
							}

							// The base step runs only when no position rule failed; otherwise the
							// result holds the loaded message text and the page stays on the
							// create step.
							if (validPosition)
							{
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
			Result result = Result.Success;

			if (ValidatePageControls())
			{
				result = ValidateChildApplets();
				if (result.IsSuccess &&
					result.Severity == ResultSeverity.Information)
				{
					IWaterPump WaterPump = (IWaterPump)
						CompList.GetByID(m_ASSET);

					if (WaterPump != null)
					{
						// An address key above 1 means an address was chosen; otherwise no
						// location is copied and saving goes straight to FinishRule.
						if (WaterPump.Address.AddressKey > 1)
						{
							IAssetLocation AssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");
							AssetLocation.Address.AddressKey = WaterPump.Address.AddressKey;
							AssetLocation.AssetType.AssetType = m_AssetType;
							result = AssetLocation.Load();
							// The key is saved only when a location record exists; InitialLoad
							// uses it to reload that record on the popup pages.
							if (!result.IsNoDataFound)
							{
								m_AssetLocationKey = AssetLocation.AssetLocationKey;									
							}

							// The popups are considered only when the loaded location has a
							// positive Position; otherwise FinishRule runs with the flags as they
							// stand.
							if (AssetLocation.Position > 0)
							{
								// When the pump has no location data at all (empty codes and zero
								// coordinates), the first popup asks whether to take the stored
								// location.
								if (WaterPump.Area.Code == "" &&
									WaterPump.SubArea.Code == "" &&
									WaterPump.District.Code == "" &&
									WaterPump.Location.Code == "" &&
									WaterPump.MapNumber == "" &&
									WaterPump.Parcel.ParcelID == "" &&
									WaterPump.XCoordinate == 0 &&
									WaterPump.YCoordinate == 0 &&
									WaterPump.ZCoordinate == 0)
								{
									result = OpenModalWindow(this.PagePath + "/../AssetManagementApplet/AssetLocationPopup.aspx", 600,516, "Asset Location Information");
								}
								else if (WaterPump.Area.Code == AssetLocation.Area &&
									WaterPump.SubArea.Code == AssetLocation.SubArea &&
									WaterPump.District.Code == AssetLocation.District &&
									WaterPump.Location.Code == AssetLocation.Location &&
									WaterPump.MapNumber == AssetLocation.MapNumber &&
									WaterPump.Parcel.ParcelID == AssetLocation.Parcel.ParcelID &&
									WaterPump.XCoordinate == AssetLocation.XCoordinate &&
									WaterPump.YCoordinate == AssetLocation.YCoordinate &&
									WaterPump.ZCoordinate == AssetLocation.ZCoordinate)
								{
									result = FinishRule();
								}
								else
								{
									// When the fields differ, the second popup offers fill-empty,
									// overwrite-all or keep-own, handled by the three Button
									// methods above.
									result = OpenModalWindow(this.PagePath + "/../AssetManagementApplet/AssetLocationPopup2.aspx", 530, 561, "Asset Location Information");
								}
							}
							else
							{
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

        public Result OnAddressPopupClosed(params Object[] addrKeys)
		{
			Result result = Result.Success;
			// Receives the position-required answer by reference from IsPositionRequired.
			bool postionRequired = false;

			IWaterPump WaterPump = (IWaterPump)this.CompList.GetByID(m_WATERPUMP);

			// The asset type is set before IsPositionRequired runs.
			WaterPump.AssetType.AssetType = m_AssetType;

            // The first argument must be a boxed int; an empty array or another type throws here.
            int addressKey = (int)addrKeys[0];

			IAddress Address = (IAddress)Welririx.Core.ServerApplication.NewComponent(m_ADDRESSMoniker, this.CurrentUser);

			Address.AddressKey = addressKey;

			result += Address.LoadByKey();

			if (result.IsSuccess)
			{
				result += WaterPump.IsPositionRequired(Address, ref postionRequired);

				if (result.IsSuccess)
				{
					// The Required attribute of EBPosition is changed only when both the address
					// load and the check succeed, so on failure the field keeps its previous
					// setting.
					Page.AddCommand(new CmdSetControlAttribute("EBPosition", "Required", postionRequired));
				}

			}

			return result;
		}


        /// <summary>
        /// Reached from PreSaveRule and from each popup handler, so it validates the page and
        /// checks the unit ID again before saving.
        /// </summary>
        public Result FinishRule()
        {
            Result result = Result.Success;
            try
            {

                if (ValidatePageControls())
                {
                    result = ValidateChildApplets();
                    if (result.IsSuccess &&
                        result.Severity == ResultSeverity.Information)
                    {
                        IWaterPump WaterPump = (IWaterPump)
                            CompList.GetByID(m_ASSET);

                        if (WaterPump != null)
                        {
                            WaterPump.ProcessCollectionsRecursively = true;

                            if (DoesUnitIDExist(WaterPump.ID))
                            {
                                result = Result.Success;

                                String message = "IDExists";
                                result += LoadLocalString(
                                    ref message,
                                    "IDExists");
                                // Unlike OnNextFromCreateAsset, a taken ID is reported in a
                                // message box, because this may run after a popup has closed.
                                OpenMessageBox(message);
                            }
                            else
                            {
								// The location is copied before AddAsset so the copied values are
								// part of the saved record.
								if (m_UseAssetLocInfo)
								{
									UseAssetLocInfo();
								}
								
								result += WaterPump.AddAsset();
                                if (result.IsSuccess)
                                {
                                    // Associated assets are updated with the key the new asset
                                    // received from AddAsset.
                                    result += UpdateAssocAssets(WaterPump.AssetKey);

                                    if (result.IsSuccess)
                                    {
                                        // Outside a new window the page goes back to the home
                                        // page; the status applet is then opened with the new
                                        // asset key, unit ID and the viewer applet to open.
                                        if (!IsNewWindow)
                                            ReturnToHomePage();

                                        int	assetKey	= WaterPump.AssetKey;
                                        String  unitID      = WaterPump.ID;						
                                        string message      = "SuccessAdded";
                                        result += LoadLocalString(
                                            ref message, "SuccessAdded");

                                        CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet",
                                                        null,
                                                        true,
                                                        assetKey,
                                                        message,
                                                        unitID, "Welririx.AssetManagement.Water.WaterPumpInfoViewerApplet", assetKey);

										// Marked clean only after the asset and its associations
										// were saved and the status applet was called.
										IsClean							= true;

                                    }
                                }
								else if (result.HasFailed)
								{
									String	messageDefine	= NullDefault.StringDefault;
									String	messageText		= NullDefault.StringDefault;

									// Known failure codes are mapped to position messages, for
									// example 4610005 to PositionIsOccupied; any other code leaves
									// messageDefine at its default and shows no field message.
									switch (result.Code)
									{
										case 4610003:
											messageDefine = "NoPositionFound";
											break;
										case 4610004:
											messageDefine = "PositionExceedsMax";
											break;
										case 4610005:
											messageDefine = "PositionIsOccupied";
											break;
										case 4610006:
											messageDefine = "PositionNotValid";
											break;

									}

									if (messageDefine != NullDefault.StringDefault)
									{
										result += LoadLocalString(ref messageText, messageDefine);

										Page.AddCommand(new CmdSetValidationMsg("EBPosition", messageText));
									}
								}
							}
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception is shown in an error box, and the method returns whatever result
                // was last assigned.
                OpenErrorBox(exp);
            }
            return result;
        }

        
        /// <summary>
        /// Retrieve any state settings that have been saved.
        /// </summary>
        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();

            // The unboxing casts require that SaveStateSettings stored all three values before; a
            // missing value would throw here.
            m_AssetLocationKey = (int)GetStateValue("_AssetLocKey");
            m_UseAssetLocInfo = (bool)GetStateValue("_UseAssetLocInfo");
            m_UseOnlyAssetLocInfo = (bool)GetStateValue("_UseOnlyAssetLocInfo");

            return result;
        } // protected Result RetrieveStateSettings()


        /// <summary>
        /// Save any user-defined state settings
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);

            // Saving the flags and key lets the choice made in a popup reach the later request
            // that runs FinishRule.
            this.SaveStateValue("_AssetLocKey", m_AssetLocationKey);
            this.SaveStateValue("_UseAssetLocInfo", m_UseAssetLocInfo);
            this.SaveStateValue("_UseOnlyAssetLocInfo", m_UseOnlyAssetLocInfo);
        } // protected void SaveStateSettings(bool final)


        /// <summary>
        /// Clears up any user-defined state settings
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            // All three values are removed together, matching what SaveStateSettings stores.
            this.ClearStateValue("_AssetLocKey");
            this.ClearStateValue("_UseAssetLocInfo");
            this.ClearStateValue("_UseOnlyAssetLocInfo");
        } // protected void CleanUpStateSettings()


		private void UseAssetLocInfo()
		{
			IAssetLocation AssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

			if (AssetLocation != null)
			{
				IWaterPump WaterPump = (IWaterPump)
					CompList.GetByID(m_ASSET);

				if (WaterPump != null)
				{
					if (m_UseOnlyAssetLocInfo)
					{
						WaterPump.Area.Code = AssetLocation.Area;
						WaterPump.SubArea.Code = AssetLocation.SubArea;
						WaterPump.District.Code = AssetLocation.District;
						WaterPump.Location.Code = AssetLocation.Location;
						WaterPump.MapNumber = AssetLocation.MapNumber;
						// In the overwrite branch the parcel is cleared before its key is set,
						// while the fill-in branch below sets the key without clearing.
						WaterPump.Parcel.Clear();
						WaterPump.Parcel.ParcelKey = AssetLocation.Parcel.ParcelKey;
						WaterPump.XCoordinate = AssetLocation.XCoordinate;
						WaterPump.YCoordinate = AssetLocation.YCoordinate;
						WaterPump.ZCoordinate = AssetLocation.ZCoordinate;
					}
					else
					{
						// Only empty codes and zero coordinates are filled; for example, a pump
						// with Area "" and X 10 against a stored Area "N1" and X 20 ends with Area
						// "N1" and X 10.
						if (WaterPump.Area.Code == "")
						{
							WaterPump.Area.Code = AssetLocation.Area;
						}
						if (WaterPump.SubArea.Code == "")
						{
							WaterPump.SubArea.Code = AssetLocation.SubArea;
						}
						if (WaterPump.District.Code == "")
						{
							WaterPump.District.Code = AssetLocation.District;
						}
						if (WaterPump.Location.Code == "")
						{
							WaterPump.Location.Code = AssetLocation.Location;
						}
						if (WaterPump.MapNumber == "")
						{
							WaterPump.MapNumber = AssetLocation.MapNumber;
						}
						if (WaterPump.Parcel.ParcelID == "")
						{
							WaterPump.Parcel.ParcelKey = AssetLocation.Parcel.ParcelKey;
						}
						if (WaterPump.XCoordinate == 0)
						{
							WaterPump.XCoordinate = AssetLocation.XCoordinate;
						}
						if (WaterPump.YCoordinate == 0)
						{
							WaterPump.YCoordinate = AssetLocation.YCoordinate;
						}
						if (WaterPump.ZCoordinate == 0)
						{
							WaterPump.ZCoordinate = AssetLocation.ZCoordinate;
						}
					}
				}
			}
		}

	} // public class WaterPumpApplet : AssetManagementApplet
} // namespace
