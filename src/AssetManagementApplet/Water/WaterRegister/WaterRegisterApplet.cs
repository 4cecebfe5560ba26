/*
 * Runs the water meter register create wizard: setup puts a new register and an AssetLocation
 * component into CompList, and later steps fetch them back by key. OnNextFromCreateAsset checks
 * that the unit ID is unused and that the position fits the asset location found by address.
 * PreSaveRule then compares the register's location fields with that asset location. Depending on
 * the match it calls FinishRule directly or opens one of two popups, whose button handlers set the
 * copy flags and close the popup into FinishRule. The location key and both flags survive between
 * requests through SaveStateSettings and RetrieveStateSettings.
 */
using System;
using System.Web;
using System.Resources;
using Welririx.ASM;
using Welririx.ASM.LoadUnLoadTypes;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Action;
using Welririx.AssetManagement.ManagedInterface;
using Welririx.Btl;
using Welririx.Common;
using Welririx.Common.Constants;
using Welririx.Common.Rules;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Data;
using Welririx.DBAT.DatabaseAccessor;
using Welririx.DBAT.MetadataRepository;
using Welririx.DBAT.Tables;
using Welririx.DBAT.ConnectionManager;
using Welririx.EForms;
using Welririx.FileXMLReader;
using Welririx.LCCoreBase;
using Welririx.Logging;
using Welririx.Reflection;
using Welririx.Requests;
using Welririx.ScreenSelection;
using Welririx.Tracer;
using Welririx.UI.Base.Resource;
using Welririx.UI.HTML;
using Welririx.UI.Document;
using Welririx.UI.HTML.Controls;
using Welririx.UI.HTML.RO;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Services.Component;
using Welririx.W2K.Document;
using Welririx.WfWorkflow;
using Welririx.Core.Messages;
using Welririx.Break;
using Welririx.ViewerStatus;
using Welririx.Property;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	public class WaterRegisterApplet : Welririx.AssetManagement.AssetManagementApplet
	{
		/// <summary>
		/// The register component is stored in CompList under this ID, and every lookup of it below
		/// uses the same ID.
		/// </summary>
		protected override string m_ASSET {get{return("WaterMeterRegister");}}

		public override string CreatePageURL {get{return( PagePath + "/WaterRegister/CreateWaterRegisterAsset.aspx");}}
		public override string AddPageURL {get{return PagePath + "/WaterRegister/WaterRegisterAdd.aspx";}}
		
		/// <summary>
		/// PreSaveRule sets this when an asset location is found. It is saved to state so
		/// InitialLoad can reload that location when a popup page opens.
		/// </summary>
		private int m_AssetLocationKey = 0;
		/// <summary>
		/// When true, FinishRule calls UseAssetLocInfo to copy location data from the AssetLocation
		/// component into the register before saving.
		/// </summary>
		private bool m_UseAssetLocInfo = false;
		/// <summary>
		/// Chooses the copy mode: true overwrites every location field, false fills only the blank
		/// ones.
		/// </summary>
		private bool m_UseOnlyAssetLocInfo = false;
		
		public override object PerfIndCollection
		{
			get
			{
				// This relies on SetDefaultValues having added the register under m_ASSET.
				IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);
                return WaterMeterRegister.Asset.PerformanceIndicators;
			}
		}
		
	#region Public Rules

		/// <summary>
		/// The asset key is not used. This opens the add page in an 800 by 636 window.
		/// </summary>
		public Result InitView(object objAssetKey)
		{
			Result r = Result.Success;

			r += OpenWindow(AddPageURL, 800, 636);
			
			return r;
		}
		
		/// <summary>
		/// Loads a fresh, unregistered component by ID. Any load result other than no-data counts
		/// as an existing ID, and that includes a failed load.
		/// </summary>
		protected bool DoesUnitIDExist(string UnitID)
		{
			Result r = Result.Success;
			
			IWaterMeterRegister Asset = (IWaterMeterRegister)NewComponent("Welririx.AssetManagement.Water.WaterMeterRegister");
			Asset.ID = UnitID;
			
			r = Asset.LoadByID();

			return(!r.IsNoDataFound);
		}

		/// <summary>
		/// "No" on the first popup leaves both flags as they are and continues to FinishRule.
		/// </summary>
		public Result OnAssetLocationPopupNo()
		{
			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// "Yes" on the first popup, which appears only when all register location fields are
		/// blank, copies every asset location field.
		/// </summary>
		public Result OnAssetLocationPopupYes()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = true;

			return CloseModalView("FinishRule");
		}

		public override Result DefaultCancelRule()
		{
			return (CloseModalView(false));
		}

		/// <summary>
		/// First choice on the second popup: copy asset location values into blank register fields
		/// only.
		/// </summary>
		public Result OnAssetLocationPopup2Button1()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = false;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Second choice: overwrite all register location fields with the asset location values.
		/// </summary>
		public Result OnAssetLocationPopup2Button2()
		{
			m_UseAssetLocInfo = true;
			m_UseOnlyAssetLocInfo = true;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Third choice: keep the register's own location data and copy nothing.
		/// </summary>
		public Result OnAssetLocationPopup2Button3()
		{
			m_UseAssetLocInfo = false;

			return CloseModalView("FinishRule");
		}

		/// <summary>
		/// Copies the register's current location fields into the second popup's edit boxes so they
		/// can be compared on screen. Any control missing from the page is skipped.
		/// </summary>
		private Result	LoadData()
		{
			Result r = Result.Success;

			IWaterMeterRegister Asset = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

			if (Asset != null)
			{
				EditBox ebArea = (EditBox)FindControl("EBEquipArea");
				if (ebArea != null) ebArea.Text			= Asset.Area.Code;

				EditBox ebSubArea = (EditBox)FindControl("EBEquipSubArea");
				if (ebSubArea != null) ebSubArea.Text	= Asset.SubArea.Code;

				EditBox ebDistrict = (EditBox)FindControl("EBEquipDistrict");
				if (ebDistrict != null) ebDistrict.Text	= Asset.District.Code;

				EditBox ebLocation = (EditBox)FindControl("EBEquipLocation");
				if (ebLocation != null) ebLocation.Text	= Asset.Location.Code;

				EditBox ebMapNumber = (EditBox)FindControl("EBEquipMapNumber");
				if (ebMapNumber != null) ebMapNumber.Text= Asset.MapNumber;

				EditBox ebParcel = (EditBox)FindControl("EBEquipParcel");
				if (ebParcel != null) ebParcel.Text		= Asset.Parcel.ParcelID;

				EditBox ebXCoord = (EditBox)FindControl("EBEquipXCoord");
				if (ebXCoord != null) ebXCoord.Text		= Asset.XCoordinate.ToString();

				EditBox ebYCoord = (EditBox)FindControl("EBEquipYCoord");
				if (ebYCoord != null) ebYCoord.Text		= Asset.YCoordinate.ToString();

				EditBox ebZCoord = (EditBox)FindControl("EBEquipZCoord");
				if (ebZCoord != null) ebZCoord.Text		= Asset.ZCoordinate.ToString();
			}

			return r;
		}
	#endregion
		
		protected override Result SetDefaultValues()
		{
			// The components are created only if base setup succeeded.
			Result result = base.SetDefaultValues();

			if (result.IsSuccess)
			{
				//Create a new water meter register component
				IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)NewComponent("Welririx.AssetManagement.Water.WaterMeterRegister");

				if (WaterMeterRegister != null)
				{
					WaterMeterRegister.AutoLoad = false;
					WaterMeterRegister.ProcessCollectionsRecursively = true;
					
					// CompList is the shared store that every later rule, and later requests, read
					// this register from.
					CompList.Add(WaterMeterRegister, m_ASSET);
				}

				//Create a new AssetLocation component
				IAssetLocation AssetLocation = (IAssetLocation)NewComponent("Welririx.AssetManagement.AssetLocation");

				if (AssetLocation != null)
				{
					// OnNextFromCreateAsset and PreSaveRule use this entry without a null check,
					// so it has to be registered here.
					CompList.Add(AssetLocation, "AssetLocation");
				}
			}
			return(result);
		}

		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			SetViewTabTitle(GetLocalString("CreateAssetTitle"));

			// The popup pages reload the asset location by the key PreSaveRule saved in state,
			// because this is a new request.
			if (Page.ViewPage == "AssetLocationPopup.aspx")
			{
				IAssetLocation AssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

				if (AssetLocation != null)
				{
					AssetLocation.AssetLocationKey = m_AssetLocationKey;

					result += AssetLocation.LoadByKey();
				}
			}

			if (Page.ViewPage == "AssetLocationPopup2.aspx")
			{
				//Set the asset location component
				IAssetLocation AssetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

				if (AssetLocation != null)
				{
					AssetLocation.AssetLocationKey = m_AssetLocationKey;

					result += AssetLocation.LoadByKey();
				}

				// This assignment replaces the result gathered from LoadByKey with the result of
				// LoadData.
				result = LoadData();
			}

			// This is the same asset type value that is set on the AssetLocation before it is
			// loaded by address.
			result += InitialLoad(118);
			
			return result;
		}
		
		public override Result OnNextFromCreateAsset()
		{
			Result result = Result.Success;

			if (ValidatePageControls())
			{
				result = ValidateChildApplets();

				if(result.IsSuccess && result.Severity == ResultSeverity.Success)
				{
					IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

					if (WaterMeterRegister != null)
					{
						// For a duplicate ID the result is reset to success, so the wizard stays
						// on the page and shows the message against EBUnitID.
						if(DoesUnitIDExist(WaterMeterRegister.ID))
						{
							result = Result.Success;
							
							string strMsgIDExists = "IDExists";
							result += LoadLocalString(ref strMsgIDExists,"IDExists");

							SetValidationMessage("EBUnitID", strMsgIDExists);
						}
						else
						{
							bool saveAllowed = true;
							IAssetLocation al = (IAssetLocation)CompList.GetByID("AssetLocation");

							// Finds the asset location that matches the register's address and
							// this asset type.
							al.Address.AddressKey = WaterMeterRegister.Address.AddressKey;
							al.AssetType.AssetType = 118;

							result = al.Load();
							// If no asset location is found, the position checks are skipped and
							// the save is allowed.
							if (!result.IsNoDataFound)
							{
								// A position of zero or less is rejected. Otherwise it must not
								// exceed the asset location's Position; for example, with
								// al.Position 4, a register position of 5 is refused.
								if (WaterMeterRegister.Position > 0)
								{
									if (WaterMeterRegister.Position > al.Position)
									{
										saveAllowed = false;

										string strMsgPosExceedsMax = "PositionExceedsMax";
										result += LoadLocalString(ref strMsgPosExceedsMax,"PositionExceedsMax");
										SetValidationMessage("EBPosition", strMsgPosExceedsMax);
									}
									else
									{
										// Queries for any register that has the same position and
										// address. If a row is found, the slot is taken.
										IWaterMeterRegister positionCheck = (IWaterMeterRegister)NewComponent("Welririx.AssetManagement.Water.WaterMeterRegister");						
						
										DBOperativeCollection dboc = new DBOperativeCollection();
										DBOperativeCollection selectionFields = new DBOperativeCollection();
										selectionFields.Add(new IDOperativeByCommonID("AssetManagement.Water","WaterMeterRegister"));
										dboc.Add(new IDOperativeByCommonID("AssetManagement.Water","WaterMeterRegister.Position",ComparisonOperator.Equal,WaterMeterRegister.Position));
										dboc.Add(new IDOperativeByCommonID("AssetManagement.Water","WaterMeterRegister.Address",ComparisonOperator.Equal,WaterMeterRegister.Address.AddressKey));
										result = positionCheck.Load(selectionFields, dboc);
										if (!result.IsNoDataFound)
										{ 
											// Position is occupied	

											saveAllowed = false;	
										
											string strMsgPositionOccupied = "PositionIsOccupied";
											result += LoadLocalString(ref strMsgPositionOccupied,"PositionIsOccupied");
											SetValidationMessage("EBPosition", strMsgPositionOccupied);
										}
									}
								}
								else
								{
									saveAllowed = false;

									string strMsgPosNotValid = "PositionNotValid";
									result += LoadLocalString(ref strMsgPosNotValid,"PositionNotValid");
									// Unlike the other position messages, this one targets the
									// decorated control name.
									SetValidationMessage(GetDecoratedName("EBPosition"),  strMsgPosNotValid);
						
								}		

							}
							
							// The base step runs only when every check above passed.
							if (saveAllowed) result = base.OnNextFromCreateAsset();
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

				if(result.IsSuccess && result.Severity == ResultSeverity.Success)
				{
					IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

					if (WaterMeterRegister != null)
					{
						// If the address key is 1 or less, no asset location lookup is made, the
						// copy flag is cleared, and the asset is saved directly.
						if(WaterMeterRegister.Address.AddressKey >1)
						{
							IAssetLocation al = (IAssetLocation)CompList.GetByID("AssetLocation");

							al.Address.AddressKey = WaterMeterRegister.Address.AddressKey;
							al.AssetType.AssetType = 118;
							result = al.Load();	

							// The key is stored only when a location was found, and InitialLoad
							// uses it to reload the location on the popup pages.
							if (!result.IsNoDataFound)
							{
								m_AssetLocationKey = al.AssetLocationKey;
							}

							if (al.Position > 0)
							{
								// All register location fields blank: ask whether to take the
								// asset location's data with the Yes/No popup.
								if((WaterMeterRegister.Area.Code == "") && (WaterMeterRegister.SubArea.Code == "") &&
									(WaterMeterRegister.District.Code == "") && (WaterMeterRegister.Location.Code == "") &&
									(WaterMeterRegister.MapNumber == "") && (WaterMeterRegister.Parcel.ParcelID == "") &&
									(WaterMeterRegister.XCoordinate == 0) && (WaterMeterRegister.YCoordinate == 0) &&
									(WaterMeterRegister.ZCoordinate == 0))
								{
									result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationPopup.aspx", 600, 516, "Asset Location Information");
				
								}

								else if ((WaterMeterRegister.Area.Code == al.Area) && (WaterMeterRegister.SubArea.Code == al.SubArea) &&
									(WaterMeterRegister.District.Code == al.District) && (WaterMeterRegister.Location.Code == al.Location) &&
									(WaterMeterRegister.MapNumber == al.MapNumber) && (WaterMeterRegister.Parcel.ParcelID == al.Parcel.ParcelID) &&
									(WaterMeterRegister.XCoordinate == al.XCoordinate) && (WaterMeterRegister.YCoordinate == al.YCoordinate) &&
									(WaterMeterRegister.ZCoordinate == al.ZCoordinate))
								{
									result = FinishRule();
				
								}		
								else
								{
									// The fields differ: the second popup offers fill-blanks,
									// overwrite or keep.
									result = OpenModalWindow(PagePath + "/../AssetManagementApplet/AssetLocationPopup2.aspx", 530, 561, "Asset Location Information");
				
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

		public Result FinishRule()
		{
			Result result = Result.Success;

			try
			{
				// Validation runs again because this rule is also reached when a popup closes, not
				// only from PreSaveRule.
				if (ValidatePageControls())
				{
					result = ValidateChildApplets();

					if(result.IsSuccess && result.Severity == ResultSeverity.Success)
					{
						IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

						if (WaterMeterRegister != null)
						{
							//Make sure we write all sub-f/tr objects
							WaterMeterRegister.ProcessCollectionsRecursively = true;
						
							// Checks the ID a second time, just before the save. A duplicate is
							// reported in a message box, since a popup may be the current view.
							if(DoesUnitIDExist(WaterMeterRegister.ID))
							{
								result = Result.Success;
							
								string strMsgIDExists = "IDExists";
								result += LoadLocalString(ref strMsgIDExists,"IDExists");

								OpenMessageBox(strMsgIDExists);
							}
							else
							{
								//Set the location info if necessary.
								if (m_UseAssetLocInfo)
								{
									UseAssetLocInfo();
								}

								// The add runs only after any location copy, so copied values are
								// saved with the asset.
								result += WaterMeterRegister.AddAsset();

								if (result.IsSuccess)
								{
									result += UpdateAssocAssets(WaterMeterRegister.AssetKey);

									if (result.IsSuccess)
									{
										if (!IsNewWindow)
										{
											ReturnToHomePage();
										}
										
										// A modal caller gets the new key and ID back. Otherwise
										// the status applet is opened, pointing at the info viewer
										// for the new asset.
										if(_IsModalWindow)
										{
											result += CloseModalView(true, WaterMeterRegister.AssetKey, WaterMeterRegister.ID);
										}
										else
										{
											int assetKey = WaterMeterRegister.AssetKey;
											string assetID = WaterMeterRegister.ID;

											string	strSuccessAdded = "SuccessAdded";

											result += LoadLocalString(ref strSuccessAdded,"SuccessAdded");
						
											CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet",null,
												true, assetKey, strSuccessAdded, assetID, "Welririx.AssetManagement.Water.WaterRegisterInfoViewerApplet", assetKey);

											// Marks the applet as having no unsaved changes once
											// the status applet has been called.
											IsClean = true;
										}
									}

								}
								else if (result.HasFailed)
								{
									string errorLabel = NullDefault.StringDefault;
									string msg = NullDefault.StringDefault;

									// Only these four position error codes produce a message on
									// EBPosition. Any other failure code leaves errorLabel at its
									// default and shows nothing.
									switch(result.Code)
									{
										case ResultCode.ERR_WATER_POS_IS_NOT_SET:
											errorLabel="NoPositionFound";
											break;
										case ResultCode.ERR_WATER_POS_EXCEEDS_TOTAL:
											errorLabel="PositionExceedsMax";
											break;
										case ResultCode.ERR_WATER_POS_EN_OCCUPIED:
											errorLabel="PositionIsOccupied";
											break;
										case ResultCode.ERR_WATER_POSITION_NO_ADJUST:
											errorLabel="PositionNotValid";
											break;
									}
								
									if (errorLabel != NullDefault.StringDefault)
									{
										result = LoadLocalString(ref msg, errorLabel);

										Page.AddCommand(new CmdSetValidationMsg("EBPosition", msg));
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				OpenErrorBox(ex);
			}

			return result;
		}

		protected override Result RetrieveStateSettings()
		{
			Result r = base.RetrieveStateSettings();

			// These casts need values saved under the same keys by SaveStateSettings. A missing
			// entry fails the unboxing cast.
			m_AssetLocationKey = (int)GetStateValue("_AssetLocKey");
			m_UseAssetLocInfo = (bool)GetStateValue("_UseAssetLocInfo");
			m_UseOnlyAssetLocInfo = (bool)GetStateValue("_UseOnlyAssetLocInfo");

			return r;
		}

		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);

			// Persists the location key and flags so the popup round trip and FinishRule, which
			// run in later requests, see them.
			SaveStateValue("_AssetLocKey", m_AssetLocationKey);
			SaveStateValue("_UseAssetLocInfo", m_UseAssetLocInfo);
			SaveStateValue("_UseOnlyAssetLocInfo", m_UseOnlyAssetLocInfo);
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();

			// Removes the same three keys that SaveStateSettings writes.
			ClearStateValue("_AssetLocKey");
			ClearStateValue("_UseAssetLocInfo");
			ClearStateValue("_UseOnlyAssetLocInfo");
		}

		/// <summary>
		/// Copies location data from the AssetLocation component into the register, following
		/// m_UseOnlyAssetLocInfo. If either component is missing, nothing is copied.
		/// </summary>
		private void UseAssetLocInfo()
		{
			IAssetLocation assetLocation = (IAssetLocation)CompList.GetByID("AssetLocation");

			if (assetLocation != null)
			{
				IWaterMeterRegister WaterMeterRegister = (IWaterMeterRegister)CompList.GetByID(m_ASSET);

				if (WaterMeterRegister != null)
				{
					if (m_UseOnlyAssetLocInfo)
					{
						WaterMeterRegister.Area.Code		= assetLocation.Area;
						WaterMeterRegister.SubArea.Code		= assetLocation.SubArea;
						WaterMeterRegister.District.Code	= assetLocation.District;
						WaterMeterRegister.Location.Code	= assetLocation.Location;
						WaterMeterRegister.MapNumber		= assetLocation.MapNumber;

						// In overwrite mode the parcel is cleared before its key is set. Only the
						// key is copied, not the parcel ID.
						WaterMeterRegister.Parcel.Clear();
						WaterMeterRegister.Parcel.ParcelKey	= assetLocation.Parcel.ParcelKey;

						WaterMeterRegister.XCoordinate		= assetLocation.XCoordinate;
						WaterMeterRegister.YCoordinate		= assetLocation.YCoordinate;
						WaterMeterRegister.ZCoordinate		= assetLocation.ZCoordinate;
					}

					else
					{
						//Only overwrite blank values.

						if (WaterMeterRegister.Area.Code == "")
						{
							WaterMeterRegister.Area.Code	= assetLocation.Area;
						}

						if (WaterMeterRegister.SubArea.Code == "")
						{
							WaterMeterRegister.SubArea.Code	= assetLocation.SubArea;
						}

						if (WaterMeterRegister.District.Code == "")
						{
							WaterMeterRegister.District.Code	= assetLocation.District;
						}

						if (WaterMeterRegister.Location.Code == "")
						{
							WaterMeterRegister.Location.Code	= assetLocation.Location;
						}

						if (WaterMeterRegister.MapNumber == "")
						{
							WaterMeterRegister.MapNumber		= assetLocation.MapNumber;
						}

						// The blank test uses ParcelID, but the value copied is ParcelKey.
						if (WaterMeterRegister.Parcel.ParcelID == "")
						{
							WaterMeterRegister.Parcel.ParcelKey	= assetLocation.Parcel.ParcelKey;
						}

						if (WaterMeterRegister.XCoordinate == 0)
						{
							WaterMeterRegister.XCoordinate		= assetLocation.XCoordinate;
						}

						if (WaterMeterRegister.YCoordinate == 0)
						{
							WaterMeterRegister.YCoordinate		= assetLocation.YCoordinate;
						}
						
						if (WaterMeterRegister.ZCoordinate == 0)
						{
							WaterMeterRegister.ZCoordinate		= assetLocation.ZCoordinate;
						}
					}
				}
			}
		}
	}
}
