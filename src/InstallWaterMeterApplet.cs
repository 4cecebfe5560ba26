/*
 * Drives a web page that installs a water meter asset at an address and records its first reading.
 * SetDefaultValues registers three business components (water meter, meter reading, asset) in
 * CompList, and the handlers below read and update them as the user picks an asset, address,
 * reader code or zero reading. Page state holds the selected asset ID and a flag saying whether
 * dual-register views are loaded. CheckWaterMeterRegisterConfiguration reloads the meter for the
 * chosen asset and swaps between single- and dual-register user controls when that flag must
 * change. Save validates the asset, address and zero readings, installs through a freshly loaded
 * meter that carries the form's location fields, then partly clears the form for the next meter.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.AssetManagement;
	using Welririx.Core;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Business;
	using Welririx.Property;
	using Welririx.Resources;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Controls;
	using Welririx.UI.Web.Events;
	using System;
	using System.Data;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Visual applet behind the install page. Its components live in CompList under the keys below
	/// and are bound to the page controls named in the control ID constants.
	/// </summary>
	public class InstallWaterMeterApplet : UI.Web.VisualApplet
	{
		#region "Component List"
		/// <summary>
		/// CompList keys. Every GetById/GetByID lookup in this class uses one of these three, so
		/// renaming one means changing every lookup.
		/// </summary>
		private const string m_WATERMETER = "WaterMeter";
		private const string m_METERREADING = "MeterReading";
		private const string m_ASSET = "Asset";
		#endregion

		#region "Moniker" 
		/// <summary>
		/// Monikers passed to NewComponent and CallChildApplet to create components and open child
		/// applets.
		/// </summary>
		private const string m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
		private const string m_METERREADINGMoniker = "Welririx.AssetManagement.Water.MeterReading";

		private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
		private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
		private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";
		private const string m_ADDRESSMoniker = "Welririx.Property.Address";
		private const string m_ASSETIdPopUpApplet = "Welririx.AssetManagement.AssetControl_GenericApplet";

		#endregion

		#region  "Page Url"
		/// <summary>
		/// Page and user-control paths, always prefixed with PagePath before use.
		/// </summary>
		private const string m_INSTALLMETERPageUrl = "/WaterMeter/InstallWaterMeter.aspx";
		private const string m_SINGLERegisterReading = "/WaterMeter/InstallWaterMeterSingleRegisterReading.ascx";
		private const string m_DUALRegisterReading = "/WaterMeter/InstallWaterMeterDualRegisterReading.ascx";
		/// <summary>
		/// Register-entry user controls swapped into the "uccRegisters" placeholder, paired with
		/// the reading controls above for "uccUsageReading".
		/// </summary>
		private const string _singleRegister = "/WaterMeter/InstallSingleRegister.ascx";
		private const string _dualRegister = "/WaterMeter/InstallDualRegister.ascx";
		#endregion

		#region "State Values"
		/// <summary>
		/// State keys. The selected asset ID lets OnTextChangeInstallableAssetId detect a real
		/// change. The register flag records which view pair is currently loaded.
		/// </summary>
		private const string m_SVSelectedAssetId = "SelectedAssetId";
		/// <summary>
		/// True once the dual-register views are in place. ClearControlValues, ValidateZeroReading
		/// and CheckWaterMeterRegisterConfiguration branch on it, so it must always match the
		/// loaded user controls.
		/// </summary>
		private const string m_SVDualRegisterConfiguaration = "MeterRegisterConfiguration";
		#endregion

		#region UI CONTROL IDS

		/// <summary>
		/// Asset type value used to filter asset lookups and the asset popup. It is assigned before
		/// every LoadAssetByIDandType call.
		/// </summary>
		private const int m_AssetType = 42;
		/// <summary>
		/// Control ID fragments. Most are resolved through the "Containing" lookups or
		/// GetDecoratedName rather than used as full client IDs.
		/// </summary>
		private const string m_AssetId = "ebAssetId";
		private const string m_InstalledDate = "ebInstalledDate";
		private const string m_Address = "AddressControl";
		private const string m_AddressKey = "ebAddressKey";


		private const string m_Position = "ebPosition";
		private const string m_Reading = "ebReading";
		private const string m_ReadingSource = "ebReadingSource";
		private const string m_ZeroReading = "chkZeroReading";
		private const string m_ServiceStatus = "ebServiceStatus";
		private const string m_ReadBy = "ebReadBy";
		private const string m_ReaderCode = "ebReaderCode";
		private const string m_Reason = "ebReason";
		private const string m_FieldNotes = "ebFieldNotes";
		private const string m_HighReading = "ebHighReading";
		private const string m_ZeroHighReading = "chkZeroHighReading";
		/// <summary>
		/// Label IDs matched against VContext.SourceID so one click handler can tell the
		/// low-register and high-register zero links apart.
		/// </summary>
		private const string m_LBLRecordZeroReading = "lblRecordZeroReading";
		private const string m_LBLRecordZeroHighReading = "lblRecordZeroHighReading";
		#endregion

		/// <summary>
		/// Codes attached to error Results raised by this applet, for example NULLCompList when a
		/// CompList lookup returns null.
		/// </summary>
		public struct ResultCodesApplet {
			public const long NULLCompList = 0L;
			public const long NOMEMORYAllocation = 1L;
			public const long FAILEDOperation = 2L;
			public const long NOCONTROLFound = 3L;
			public const long UNABLEToReadResource = 4L;
			public const long NODATAFound = 5L;
			public const long FAILEDLoad = 6L;
		}

		protected override string PageUrl {
			get { return PagePath + m_INSTALLMETERPageUrl; }
		}

		/// <summary>
		/// Clears the selected asset, the register flag and the popup guard so a reopened applet
		/// does not inherit a stale selection or layout.
		/// </summary>
		protected override void CleanUpStateSettings ()
		{
			base.CleanUpStateSettings();
			ClearStateValue(m_SVSelectedAssetId);
			ClearStateValue(m_SVDualRegisterConfiguaration);
			ClearStateValue("InPopup");
		}


		/// <summary>
		/// Runs before InitialLoad. A component is added to CompList only if NewComponent returns
		/// the expected interface, and later lookups assume all three are present.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;

			result += base.SetDefaultValues();

			if( result.IsSuccess ) {

				// Validation is limited to postbacks.
				PageValidationMode = PageValidationMode.PostbackOnly;
				// Popup guard starts false so asset ID text changes are handled right away.
				SaveStateValue("InPopup", false);


				IWaterMeter objWaterMeter = NewComponent(m_WATERMETERMoniker, CurrentUser) as IWaterMeter;

				if( objWaterMeter != null ) {

					CompList.Add(objWaterMeter, m_WATERMETER);
				} 

				IMeterReading objMeterReading = NewComponent(m_METERREADINGMoniker, CurrentUser) as IMeterReading;

				if( objMeterReading != null ) {

					CompList.Add(objMeterReading, m_METERREADING);
				}

				IAsset objAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;

				if( objAsset != null ) {

					CompList.Add(objAsset, m_ASSET);
				}

			}

			return result;
		}


		/// <summary>
		/// Order matters: SetInitialValues fills the install date, reader and components grid
		/// before the register layout is picked. A meter preloaded by InitView(assetKey,
		/// addressKey) decides the layout from its unit type. Otherwise the single-register views
		/// are used and the flag is stored as false.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			result += base.InitialLoad();

			if( result.IsSuccess ) {
				result += SetViewTabTitle("Install Meter");
			}
			if( result.IsSuccess ) {
				result += SetInitialValues();
			}

			if( result.IsSuccess ) {

				IWaterMeter objWaterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);

				if( objWaterMeter.IsLoaded ) {

					// A meter is already chosen, so the create-meter link is hidden.
					result += SetControlAttributeContaining("lblCreateMeter", "Visible", "False");

					// MeterRegisterConfig.Item2 is the only configuration treated as dual here.
					// Any other value falls through to single-register views.
					if( objWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.Item2) ) {

						SaveStateValue(m_SVDualRegisterConfiguaration, true);

						result += SwapView("uccUsageReading", PagePath + m_DUALRegisterReading);
						result += SwapView("uccRegisters", PagePath + _dualRegister);

					} else {
						SaveStateValue(m_SVDualRegisterConfiguaration, false);
						result += SwapView("uccUsageReading", PagePath + m_SINGLERegisterReading);
						result += SwapView("uccRegisters", PagePath + _singleRegister);
					}

				} else {

					SaveStateValue(m_SVDualRegisterConfiguaration, false);
					result += SwapView("uccUsageReading", PagePath + m_SINGLERegisterReading);
					result += SwapView("uccRegisters", PagePath + _singleRegister);
				}

			}
			if( result.IsSuccess ) {
				// With this server license the position becomes mandatory. The code assumes the
				// ebPosition control is present when the cast result is used.
				if( CurrentUser.HasPurchasedServerLicense("Utility Billing") ) {
					EditBox ebPosition = FindControl(m_Position) as EditBox;
					ebPosition.Required = true;
				}
			}

			return result;
		}


		public override Result InitView()
		{
			Result result = Result.Success;

			result += SetViewPage(PageUrl);

			return result; 
		}


		#region " InitView( p_iAssetKey, p_iAddressKey, p_SelectedAssetId ) "


		/// <summary>
		/// Prepares the applet for a known asset before the window opens. The window opens only
		/// when both the asset and the meter load with data.
		/// </summary>
		public Result InitView(int assetKey, int addressKey)
		{
			Result result = Result.Success;

			IAsset objAsset = CompList.GetById<IAsset>(m_ASSET);

			objAsset.AssetKey = assetKey;
			result += objAsset.LoadByKey();

			if( result.IsSuccess && !result.IsNoDataFound ) {

				// Stored upper-cased and trimmed, the same form OnTextChangeInstallableAssetId
				// compares against, so the preloaded ID does not count as a change.
				string assetID = objAsset.ID.ToUpper().Trim();
				SaveStateValue(m_SVSelectedAssetId, assetID);

				IWaterMeter objWaterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);

				objWaterMeter.AssetKey = assetKey;

				result += objWaterMeter.LoadByKey();

				if( result.IsSuccess && !result.IsNoDataFound ) {

					// Address keys of 1 or lower mean "no address" throughout this class;
					// GetAddressKey also defaults to 1.
					if( addressKey > 1 ) {
						objWaterMeter.Address.AddressKey = addressKey;
					}

					result += OpenWindow(PageUrl, 1000, 636);
				}

			}
			return result;
		}

		#endregion


		#region " OnClick OnClickClear() "


		/// <summary>
		/// Full clear, which also resets the location fields and reapplies initial values (see
		/// ClearControlValues(true)).
		/// </summary>
		public Result OnClickClear()
		{
			Result result = Result.Success;

			result += ClearControlValues(true);

			return result;
		}

		#endregion


		#region " OnClick OnClickAddressInfoviewer() "


		/// <summary>
		/// ValidateAddress sets the flag only when the address child resolves to a real key. Only
		/// then is the viewer opened with that key, and its close comes back through
		/// OnAddressPopupClosed.
		/// </summary>
		public Result OnClickAddressInfoviewer()
		{
			Result result = Result.Success;

			bool p_bSelectedAddress = NullDefault.BoolDefault;

			result += ValidateAddress(out p_bSelectedAddress);

			if( result.IsSuccess ) {

				if( p_bSelectedAddress ) {

					int p_iAddressKey = NullDefault.IntDefault;

					result += GetAddressKey(out p_iAddressKey);

					if( result.IsSuccess ) {

						result += CallChildApplet("Welririx.Property.AddressViewerApplet", new EventDelegate(this.OnAddressPopupClosed), new object[1] { p_iAddressKey });
					}
				}
			}

			return result;
		}

		#endregion


		#region " OnClick OnClickInstallableAssetPopUp() "


		public Result OnClickInstallableAssetPopUp()
		{
			Result result = Result.Success;

			// Set before the popup opens so text-change postbacks on the asset ID box are ignored
			// until OnInstallableAssetPopUpClose resets it.
			SaveStateValue("InPopup", true);

			string strControlValue = NullDefault.StringDefault;

			result += GetFormControlValue(m_AssetId, ref strControlValue);

			if( result.IsSuccess ) {

				// Passes the typed ID as a search seed, an "UnInstalled" filter and the asset
				// type.
				result += CallChildApplet(m_ASSETIdPopUpApplet, new EventDelegate(this.OnInstallableAssetPopUpClose), new object[3] { strControlValue, "UnInstalled", m_AssetType });


			}

			return result;
		}


		/// <summary>
		/// A GridState first argument means a row was picked; any other first argument means the
		/// popup closed without a grid selection. A null argument array is reported as
		/// FAILEDOperation.
		/// </summary>
		public Result OnInstallableAssetPopUpClose(params object[] p_SelectedAsset)
		{
			Result result = Result.Success;

			SaveStateValue("InPopup", false);


			if( p_SelectedAsset != null ) {

				if( p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState ) {

					GridState G = p_SelectedAsset[0] as GridState;

					if( G != null ) {

						// Only the first selected row is read. Its Asset.ID and Asset.AssetKey
						// cells supply the selection.
						GridState.GridRow currentRow = G.SelectedRows[0];

						object objAssetID = currentRow.Cells["Asset.ID"].Value;
						object objAssetKey = currentRow.Cells["Asset.AssetKey"].Value;

						if( objAssetID != null && objAssetKey != null ) {

							string strAssetID = Converter.CastToString(objAssetID);
							int iAssetKey = Converter.CastToInt(objAssetKey);

							// State and the asset component both get the picked ID, because
							// CheckWaterMeterRegisterConfiguration loads the asset from the state
							// value.
							SaveStateValue(m_SVSelectedAssetId, strAssetID);

							IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

							if( objAsset != null ) {
								objAsset.ID = strAssetID;
							}

							// If other page controls fail validation, focus returns to the
							// triggering control and the register check is skipped for this round
							// trip.
							if( !ValidatePageControls() ) {
								result += Page.AddCommand(new CmdSetFocus(VContext.SourceID));
								return result;
							}
						}
					}
					if( result.IsSuccess ) {
						result += CheckWaterMeterRegisterConfiguration();
					}
				} else {

					// Without a pick, an empty asset ID box also clears the service status so no
					// stale status stays on the form.
					string strControlValue = NullDefault.StringDefault;

					result += GetFormControlValue(m_AssetId, ref strControlValue);

					if( result.IsSuccess && strControlValue.Equals(NullDefault.StringDefault) ) {
						result += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
					}
				}
			} else {

				result += new Result(this, ResultCodesApplet.FAILEDOperation,
				ResultSeverity.Error, "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
			}

			return result;
		}

		#endregion


		#region " OnClick OnClickSave() "


		/// <summary>
		/// Installs only when page controls validate; otherwise it returns Success without saving.
		/// On failure, four install result codes are turned into message IDs shown against the
		/// position control. For example, 4610005 becomes "AlreadyInstalledAtPosition". Other
		/// failure codes are returned unchanged.
		/// </summary>
		public Result OnClickSave()
		{
			Result result = Result.Success;

			if( ValidatePageControls() ) {

				result += InstallAsset();

				if( result.IsSuccess ) {
					IsClean = true;
				}

				if( result.HasFailed ) {

					string p_strMsgID = NullDefault.StringDefault;

					switch( result.Code ) {

						case 4610003L:
							p_strMsgID = "NoPositionFound";
							break;

						case 4610004L:
							p_strMsgID = "MaxPositionExceeded";
							break;

						case 4610005L:
							p_strMsgID = "AlreadyInstalledAtPosition";
							break;

						case 4610006L:
							p_strMsgID = "PositionNotValid";
							break;
					}

					if( p_strMsgID != NullDefault.StringDefault ) {
						// The returned Result is replaced by DisplayMessage's outcome, so the
						// caller sees whether the message was shown rather than the install
						// failure.
						result = DisplayMessage(p_strMsgID, m_Position);
					}

				}

			}

			return result;
		}

		#endregion


		#region " OnClick OnOpenMeterReaderCode() "

		public Result OnOpenMeterReaderCode()
		{
			Result result = Result.Success;

			// "Water" is passed as the popup's only argument.
			result += CallChildApplet("Welririx.AssetManagement.MeterReaderCodePopUpApplet", new EventDelegate(this.OnWaterReaderPopUpClose), new object[1] { "Water" });

			return result;
		}


		/// <summary>
		/// Copies the Code column of the first selected row into the meter reading's reader code. A
		/// null or empty argument array leaves the reading untouched.
		/// </summary>
		public Result OnWaterReaderPopUpClose(params object[] p_GridRowState)
		{
			Result result = Result.Success;

			if( p_GridRowState != null && p_GridRowState.Length > 0 ) {

				GridState G = p_GridRowState[0] as GridState;

				if( G != null ) {

					GridState.GridRow currentRow = G.SelectedRows[0];

					string strReaderCode = currentRow.Cells.GetByInternalColumnID("Code").Value.ToString();

					IMeterReading objMeterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
					if( objMeterReading != null ) {
						objMeterReading.ReaderCode.Code = strReaderCode;
					}

				}
			}

			return result;
		}

		#endregion


		#region " OnClick OnClickSetZeroReading() "


		/// <summary>
		/// Clicking a "record zero" label ticks the matching checkbox and writes "0", the
		/// combination ValidateZeroReading accepts as an intended zero reading.
		/// </summary>
		public Result OnClickSetZeroReading()
		{
			Result result = Result.Success;

			if( VContext.SourceID.Contains(m_LBLRecordZeroReading) ) {
				result += SetControlValueContaining(m_ZeroReading, true);
				result += SetControlValueContaining(m_Reading, "0");
			} else if( VContext.SourceID.Contains(m_LBLRecordZeroHighReading) ) {
				result += SetControlValueContaining(m_ZeroHighReading, true);
				result += SetControlValueContaining(m_HighReading, "0");
			}

			return result;
		}

		#endregion


		#region " OnTextChange OnTextChangeInstallableAssetId() "


		/// <summary>
		/// Acts only on a real change of the bound asset ID. For example, if the box holds " ab12"
		/// and state holds "AB12", nothing is reloaded.
		/// </summary>
		public Result OnTextChangeInstallableAssetId()
		{
			Result result = Result.Success;

			// Popup open: the popup's close handler decides what happens next.
			if(GetStateValue<bool>("InPopup"))
			{
				return result;
			}

			bool bValidAsset = false;

			string stateValueAssetId = NullDefault.StringDefault;
			string textboxAssetId = NullDefault.StringDefault;

			IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

			if( objAsset != null ) {
				textboxAssetId = objAsset.ID.ToUpper().Trim();

				object objAssetId = GetStateValue(m_SVSelectedAssetId);
				if( objAssetId != null ) {
					stateValueAssetId = Converter.CastToString(objAssetId);
				}

				if( !textboxAssetId.Equals(stateValueAssetId) ) {

					// State is updated before validation, so an ID that proves invalid is not
					// revalidated on the next postback unless the text changes again.
					SaveStateValue(m_SVSelectedAssetId, textboxAssetId);

					if( !textboxAssetId.Equals(NullDefault.StringDefault) ) {
						result += ValidateInstallableAsset(out bValidAsset);
					}
				}

				if( result.IsSuccess ) {
					// bValidAsset is still false when the ID was unchanged or empty, so the
					// register check runs only after a fresh, valid entry.
					if( bValidAsset ) {
						result += CheckWaterMeterRegisterConfiguration();
					}
				}
			} else {

				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from Complist in OnTextChangeInstallableAssetId(). ");
			}

			return result;
		}

		#endregion


		#region " OnClick OnOpenMeterInfoViewer() "


		public Result OnOpenMeterInfoViewer()
		{
			Result result = Result.Success;

			IAsset objAsset = CompList.GetById<IAsset>(m_ASSET);

			// Opens the viewer only for a loaded asset (key above 1).
			if( objAsset.AssetKey > 1 ) {

				result += CallChildApplet("Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", new EventDelegate(this.MeterInfoViewerClosed), new object[1] { objAsset.AssetKey });

			}

			return result;
		}


		/// <summary>
		/// Compares the bound meter with a fresh database copy. Only a changed
		/// LastModifiedDateTime, meaning the viewer saved edits, triggers a reload.
		/// </summary>
		public Result MeterInfoViewerClosed(params object[] val)
		{
			Result result = Result.Success;

			IWaterMeter objWaterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);

			IWaterMeter objWaterMeterFromDB = NewComponent<IWaterMeter>();

			objWaterMeterFromDB.AssetKey = objWaterMeter.AssetKey;

			result += objWaterMeterFromDB.LoadByKey();


			if( result.IsSuccess ) {
				if( objWaterMeter.LastModifiedDateTime != objWaterMeterFromDB.LastModifiedDateTime ) {

					result += ValidateChildApplets();

					// The address and position entered on this form are captured before the
					// register check reloads the meter, then put back, so the user's entries
					// survive the viewer's changes.
					int iMeterAddress = objWaterMeter.Address.AddressKey;
					int iPosition = objWaterMeter.Position;

					result += CheckWaterMeterRegisterConfiguration();

					if( iMeterAddress > 1 ) {
						objWaterMeter.Address.AddressKey = iMeterAddress;

						// The address is reloaded by key so its details, not just the key, are
						// pushed back to the child applets.
						result += objWaterMeter.Address.LoadByKey();

						result += ToChildApplets();
					}

					objWaterMeter.Position = iPosition;
				}
			}

			return result;
		}

		#endregion


		#region " OnClick OnOpenCreateMeter() "


		public Result OnOpenCreateMeter()
		{
			Result result = Result.Success;

			// Opens the meter applet with a single true argument. Its close callback receives the
			// created meter.
			result += CallChildApplet("Welririx.AssetManagement.Water.WaterMeterApplet", new EventDelegate(this.CreateMeterClosed), new object[1] { true });

			return result;
		}


		/// <summary>
		/// Expects at least two arguments, with the new asset ID at index 1. Fewer arguments leave
		/// the form untouched.
		/// </summary>
		public Result CreateMeterClosed(params object[] val)
		{
			Result result = Result.Success;

			if( val != null && val.Length > 1 ) {

				result += SetControlValueContaining(m_AssetId, val[1]);
				SaveStateValue(m_SVSelectedAssetId, Converter.CastToString(val[1]));

				result += CheckWaterMeterRegisterConfiguration();

			}

			return result;
		}

		#endregion


		/// <summary>
		/// Event-delegate form of LoadChildComponentsGrid for children that need the components
		/// grid rebuilt.
		/// </summary>
		public Result RefreshChildComponents(params object[] val)
		{
			Result result = Result.Success;

			result += LoadChildComponentsGrid();

			return result;
		}

		/// <summary>
		/// Loads a localized string by ID. An empty control ID shows it in an OK message box;
		/// otherwise it is attached as a validation message to the decorated control.
		/// </summary>
		private Result DisplayMessage(string p_strMsgID, string p_strControlID)
		{
			Result result = Result.Success;

			string strMessage = NullDefault.StringDefault;

			result += Welririx.Core.ServerApplication.Strings.LoadLocalString(ref strMessage, this, p_strMsgID);

			if( result.IsSuccess ) {

				if( p_strControlID.Equals(NullDefault.StringDefault) ) {
					result += OpenMessageBox(strMessage, UI.Web.Controls.CmdShowMessageBox.MessageBoxType.OK);
				} else {
					result += Page.AddCommand(new CmdSetValidationMsg(GetDecoratedName(p_strControlID), strMessage));
				}

				if( !result.IsSuccess ) {
					result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Display Message failed in DisplayMessage().");
				}
			} else {
				result += new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");
			}
			return result;
		}

		/// <summary>
		/// Boolean read. An empty posted value leaves the caller's value unchanged, and a missing
		/// control gives NOCONTROLFound.
		/// </summary>
		private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
		{
			Result result = Result.Success;

			object objValue = GetControlValue(GetDecoratedName(p_strControlName));

			if( objValue != null ) {
				if( Converter.CastToString(objValue).Length > 0 ) {
					p_bControlValue = Converter.StringToBoolean(Converter.CastToString(objValue));
				}
			} else {
				result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");

			}
			return result;
		}

		/// <summary>
		/// If nothing was posted, falls back to the server-side EditBox text before reporting
		/// NOCONTROLFound.
		/// </summary>
		private Result GetFormControlValue(string p_strControlName, ref double p_dControlValue)
		{
			Result result = Result.Success;

			object objValue = GetControlValue(GetDecoratedName(p_strControlName));

			if( objValue != null ) {
				if( Converter.CastToString(objValue).Length > 0 ) {
					p_dControlValue = Converter.CastToDouble(objValue);
				}
			} else {

				EditBox ebReading = FindControl(GetDecoratedName(p_strControlName)) as EditBox;
				if( ebReading != null ) {
					p_dControlValue = Converter.CastToDouble(ebReading.Text);
				} else {
					result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
				}
			}

			return result;
		}

		/// <summary>
		/// Uses the "Containing" lookup with the bare name, unlike the bool and double overloads. A
		/// missing control is reported as FAILEDOperation rather than NOCONTROLFound.
		/// </summary>
		private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
		{
			Result result = Result.Success;

			object objValue = GetControlValueContaining(p_strControlName);

			if( objValue != null ) {
				if( Converter.CastToString(objValue).Length > 0 ) {
					p_strControlValue = Converter.CastToString(objValue);
				}
			} else {

				EditBox objControlValueBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

				if( objControlValueBox != null ) {
					p_strControlValue = objControlValueBox.Text;
				} else {
					result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
				}
			}

			return result;
		}

		private Result GetFormControlValue(string p_strControlName, ref int p_iControlValue)
		{
			Result result = Result.Success;

			object objValue = GetControlValueContaining(p_strControlName);

			if( objValue != null ) {
				if( Converter.CastToString(objValue).Length > 0 ) {
					p_iControlValue = Converter.CastToInt(objValue);
				}
			} else {

				EditBox ebPosition = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

				if( ebPosition != null ) {
					p_iControlValue = Converter.CastToInt(ebPosition.Text);
				} else {
					result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
				}
			}

			return result;
		}

		/// <summary>
		/// Empty text leaves the caller's default in place. ValidateInstallableAsset relies on this
		/// when it compares against the asset's expiry date.
		/// </summary>
		private Result GetFormControlValue(string p_strControlName, ref System.DateTime p_dtControlValue)
		{
			Result result = Result.Success;

			object objValue = GetControlValueContaining(p_strControlName);

			if( objValue != null ) {
				if( Converter.CastToString(objValue).Length > 0 ) {
					p_dtControlValue = Convert.ToDateTime(objValue);
				}
			} else {
				EditBox ebAccountName = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

				if( ebAccountName != null ) {
					if (!string.IsNullOrEmpty(ebAccountName.Text)) p_dtControlValue = Convert.ToDateTime(ebAccountName.Text);
				} else {
					result += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
				}
			}

			return result;
		}

		/// <summary>
		/// Loads the asset named in state, reloads the bound meter for it and syncs the register
		/// layout. Example: the flag is false and the meter's unit type is Item2, so the dual views
		/// are swapped in and the flag is saved as true. If the flag is already true, no swap
		/// happens, but values are still pushed to the page.
		/// </summary>
		private Result CheckWaterMeterRegisterConfiguration()
		{

			Result result = Result.Success;

			bool bIsMeterRegisterConfigSaved = GetStateValue<bool>(m_SVDualRegisterConfiguaration);

			bool bDesiredMeterRegisterConfig = false;

			IAsset objAsset = CompList.GetById<IAsset>(m_ASSET);

			if( objAsset != null ) {

				// The ID comes from state, not the text box, which is why callers save state
				// first.
				objAsset.ID = Converter.CastToString(GetStateValue(m_SVSelectedAssetId));
				objAsset.AssetType.AssetType = m_AssetType;
				result += objAsset.LoadAssetByIDandType();

				if( result.IsSuccess && objAsset.IsLoaded ) {

					IWaterMeter objWaterMeter = CompList.GetById<IWaterMeter>(m_WATERMETER);

					if( objWaterMeter != null ) {

						// Pulls current page entries into the components so the user's address,
						// status, position and install date can be captured before LoadByKey
						// overwrites them.
						result += ValidateChildApplets();

						int iMeterAddress = objWaterMeter.Address.AddressKey;
						string strServiceStatus = objWaterMeter.ServiceStatus.Code;
						int iPosition = objWaterMeter.Position;
						System.DateTime dtInstalledDate = objWaterMeter.InstalledDate;

						objWaterMeter.AssetKey = objAsset.AssetKey;

						result += objWaterMeter.LoadByKey();

						if( objWaterMeter.IsLoaded ) {
							objWaterMeter.Address.AddressKey = iMeterAddress;
							objWaterMeter.ServiceStatus.Code = strServiceStatus;
							objWaterMeter.Position = iPosition;
							// SetInitialValues resets the install date to now, so the captured
							// install date is restored only after this call.
							result += SetInitialValues();
							objWaterMeter.InstalledDate = dtInstalledDate;

							if( objWaterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.Item2) ) {
								bDesiredMeterRegisterConfig = true;
							}
							if( bIsMeterRegisterConfigSaved!=bDesiredMeterRegisterConfig ) {

								if( bDesiredMeterRegisterConfig ) {

									result += SwapView("uccUsageReading", PagePath + m_DUALRegisterReading);
									result += SwapView("uccRegisters", PagePath + _dualRegister);

								} else {

									result += SwapView("uccUsageReading", PagePath + m_SINGLERegisterReading);
									result += SwapView("uccRegisters", PagePath + _singleRegister);
								}

								// The flag is saved only when the swaps succeeded, keeping it in
								// line with the views actually loaded.
								if( result.IsSuccess ) {
									SaveStateValue(m_SVDualRegisterConfiguaration, bDesiredMeterRegisterConfig);
								}
								// Makes the framework render the swapped views and refreshed
								// values.
								PerformToWindow = true;
							}
							result += ToChildApplets();
						}
					}
				} else {
					result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Unable to create Water Metr Object in CheckWaterMeterRegisterConfiguration(). ");
				}

			} else {

				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from Complist in CheckWaterMeterRegisterConfiguration(). ");
			}

			return result; 
		}

		/// <summary>
		/// Installs through a separate meter component loaded by asset key, copying in the four
		/// location fields from the form-bound meter. The bound meter itself is never saved here. A
		/// key that finds no meter yields NODATAFound.
		/// </summary>
		private Result InstallAsset()
		{
			Result result = Result.Success;

			bool bIsValidEntries = false;

			result += ValidateUserInput(out bIsValidEntries);
			if( result.IsSuccess ) {
				if( bIsValidEntries ) {

					int iAssetKey = NullDefault.IntDefault;

					IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

					if( objAsset != null ) {
						iAssetKey = objAsset.AssetKey;
					} else {
						result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in InstallAsset().");
					}

					IWaterMeter objWaterMeterToInstall = NewComponent(m_WATERMETERMoniker, CurrentUser) as IWaterMeter;

					if( objWaterMeterToInstall != null ) {

						Result resultLoad = Result.Success;
						// Kept separate so its NoDataFound flag can be checked after it is merged
						// into result.
						resultLoad += LoadInstallableAssetbyAssetKey(objWaterMeterToInstall, iAssetKey);

						result += resultLoad;

						if( result.IsSuccess ) {

							if( !resultLoad.IsNoDataFound ) {

								IWaterMeter objWaterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;

								if( objWaterMeter != null ) {
									objWaterMeterToInstall.InstalledDate = objWaterMeter.InstalledDate;
									objWaterMeterToInstall.Address.AddressKey = objWaterMeter.Address.AddressKey;
									objWaterMeterToInstall.ServiceStatus.Code = objWaterMeter.ServiceStatus.Code;
									objWaterMeterToInstall.Position = objWaterMeter.Position;
								} else {
									result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Water Meter Object from CompList() in InstallAsset().");
								}
							} else {
								result += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No Record found to install Asset in InstallAsset().");
							}

							if( result.IsSuccess ) {
								IMeterReading objMeterReading = CompList.GetByID(m_METERREADING) as IMeterReading;

								if( objMeterReading != null ) {
									// The meter reading bound to the form is passed along so the
									// first reading is recorded with the install.
									result += objWaterMeterToInstall.InstallAsset(objMeterReading);
								} else {
									result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of MeterReading object from CompList() in InstallAsset().");
								}
							}

							if( result.IsSuccess ) {
								result += DisplayMessage("InstallSuccessful", NullDefault.StringDefault);

								if( result.IsSuccess ) {
									// Partial clear keeps address, position, status and install
									// date, so consecutive meters can be installed at the same
									// location.
									result += ClearControlValues(false);

									//Site Requirement - Focus should be set to Asset Number Field.
									result += Page.AddCommand(new CmdSetFocus(m_AssetId));
								}
							}
						}

					} else {

						result += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "Unable to create WaterMeter object in InstallAsset().");
					}

				}

			}

			return result;
		}

		/// <summary>
		/// Loads the meter for the given asset key. Only a failed load adds FAILEDLoad; a
		/// NoDataFound result is passed through for the caller to check.
		/// </summary>
		private Result LoadInstallableAssetbyAssetKey(IWaterMeter p_objWaterMeterToInstall, int p_iAssetKey)
		{

			Result result = Result.Success;

			p_objWaterMeterToInstall.AssetKey = p_iAssetKey;

			result += p_objWaterMeterToInstall.LoadByKey();

			if( !result.IsSuccess ) {
				result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load WaterMeter object to Install Asset in LoadInstallableAssetbyAssetKey().");
			}

			return result;
		}


		/// <summary>
		/// p_bClear true resets everything, including location fields, the address child and
		/// initial values. False clears only the meter-specific inputs. The asset, the selected ID
		/// state and the components grid are cleared either way.
		/// </summary>
		private Result ClearControlValues(bool p_bClear)
		{
			Result result = Result.Success;

			result += SetControlValueContaining(m_AssetId, NullDefault.StringDefault);
			result += SetControlValueContaining(m_Reading, 0);
			result += SetControlValueContaining(m_ReaderCode, NullDefault.StringDefault);
			result += SetControlValueContaining(m_FieldNotes, NullDefault.StringDefault);
			result += SetControlValueContaining(m_ZeroReading, false);
			// High-register controls exist only in the dual views, so they are cleared only when
			// that layout is loaded.
			bool bIsMeterRegisterConfigSaved = GetStateValue<bool>(m_SVDualRegisterConfiguaration);
			if( bIsMeterRegisterConfigSaved ) {
				result += SetControlValueContaining(m_HighReading, 0);
				result += SetControlValueContaining(m_ZeroHighReading, false);
			}
			if( p_bClear ) {
				result += SetControlValueContaining(m_AddressKey, NullDefault.StringDefault);
				result += SetControlValueContaining(m_Position, NullDefault.IntDefault);
				result += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
				result += SetControlValueContaining(m_Reason, NullDefault.StringDefault);
				result += SetControlValueContaining(m_ReadingSource, NullDefault.StringDefault);
			}

			// Clearing the selected ID means re-entering the same asset counts as a change in
			// OnTextChangeInstallableAssetId.
			SaveStateValue(m_SVSelectedAssetId, NullDefault.StringDefault);

			if( result.IsSuccess ) {
				IWaterMeter objWaterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;

				if( objWaterMeter != null ) {

					// Captured before Clear so a partial clear can put the location fields back
					// onto the bound meter.
					string strServiceStatus = objWaterMeter.ServiceStatus.Code;
					System.DateTime dtInstalledDate = objWaterMeter.InstalledDate;
					int iPosition = objWaterMeter.Position;
					int iMeterAddress = objWaterMeter.Address.AddressKey;

					result += objWaterMeter.Clear();

					if( !p_bClear ) {
						objWaterMeter.ServiceStatus.Code = strServiceStatus;
						objWaterMeter.InstalledDate = dtInstalledDate;
						objWaterMeter.Position = iPosition;
						objWaterMeter.Address.AddressKey = iMeterAddress;
					} else {
						VisualDelegate childApplet = FindChild("Welririx.Property.AddressFullApplet");
						if( childApplet != null ) {
							result = CallChildApplet(childApplet, "ClearAddress");
						}
					}
				}
			}

			if( result.IsSuccess ) {

				IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;

				if( objAsset != null ) {
					result += objAsset.Clear();
				}

			}

			// The grid is cleared through its posted GridState because the components no longer
			// belong to a selected asset.
			string strGridId = GetDecoratedName("gComponents");

			if( strGridId != null ) {
				GridState objGrid = GetControlValue(strGridId) as GridState;
				if( objGrid != null ) {
					objGrid.ClearData();
				}
			}


			// The register search boxes differ between layouts: high and low in dual, a single box
			// otherwise.
			if(GetStateValue<bool>(m_SVDualRegisterConfiguaration))
			{
				string strDecoratedName2 = GetDecoratedName("ACInstalledHighReg_SearchEdit_ebID");
				result += SetControlValueContaining(strDecoratedName2, NullDefault.StringDefault);
				string strDecoratedName3 = GetDecoratedName("ACInstalledLowReg_SearchEdit_ebID");
				result += SetControlValueContaining(strDecoratedName3, NullDefault.StringDefault);
			}
			else
			{
				string strDecoratedName = GetDecoratedName("ACInstallRegister_SearchEdit_ebID");
				result += SetControlValueContaining(strDecoratedName, NullDefault.StringDefault);
			}

			string strDecoratedName1 = GetDecoratedName("ACMeterComp_SearchEdit_ebID");
			result += SetControlValueContaining(strDecoratedName1, NullDefault.StringDefault);

			if( result.IsSuccess ) {
				if( p_bClear ) {
					result += SetInitialValues();
				}
			}
			// Forces the cleared values to be written back to the page.
			PerformToWindow = true;
			return result;
		}

		/// <summary>
		/// Defaults for a fresh entry: install date now, read-by as the current user's employee,
		/// and a rebuilt components grid. Missing components are reported as NULLCompList, but the
		/// grid still reloads.
		/// </summary>
		private Result SetInitialValues()
		{
			Result result = Result.Success;

			IWaterMeter objWaterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
			if( objWaterMeter != null ) {
				objWaterMeter.InstalledDate = System.DateTime.Now;
			} else {
				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterMeter object from CompList() in SetInitialValues().");
			}

			IMeterReading objMeterReading = CompList.GetByID(m_METERREADING) as IMeterReading;
			if( objMeterReading != null ) {
				objMeterReading.ReadBy.EmployeeID = CurrentUser.Employee.EmployeeID;
			} else {
				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of MeterReading object from CompList() in SetInitialValues().");
			}

			result += LoadChildComponentsGrid();

			return result;
		}

		/// <summary>
		/// The out flag is false when the ID and type match no asset, when the install date on the
		/// form is after a set expiry date, or when the asset already has an address (key above 1).
		/// Both of the last two messages can be shown. Example: expiry yesterday and install date
		/// today gives "ExpiredAsset".
		/// </summary>
		private Result ValidateInstallableAsset(out bool p_bValidInstallableAsset)
		{

			Result result = Result.Success;

			bool bValid = true;

			IAsset objAsset = CompList.GetByID(m_ASSET) as IAsset;
			if( objAsset != null ) {

				string strAssetID = objAsset.ID;
				objAsset.AssetType.AssetType = m_AssetType;
				result += objAsset.LoadAssetByIDandType();

				if( result.IsSuccess ) {

					// NoDataFound counts as success, so this branch, not the failure branch,
					// handles unknown IDs.
					if( !result.IsNoDataFound ) {

						System.DateTime dtInstalledDate = NullDefault.DateTimeDefault;

						result += GetFormControlValue(m_InstalledDate, ref dtInstalledDate);

						if( result.IsSuccess ) {
							if( objAsset.ExpireDate != NullDefault.DateTimeDefault && dtInstalledDate > objAsset.ExpireDate ) {

								result += DisplayMessage("ExpiredAsset", m_AssetId);
								bValid = false;
							}

							if( objAsset.Address.AddressKey > 1 ) {
								result += DisplayMessage("InstalledAsset", m_AssetId);
								bValid = false;
							}
						}

					} else {
						result += DisplayMessage("InvalidAssetID", m_AssetId);

						if( result.IsSuccess ) {
							bValid = false;
						}

					}
				} else {
					result += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load Asset object to Install Asset in ValidateInstallableAsset().");
				}
			} else {
				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in ValidateInstallableAsset().");
			}


			p_bValidInstallableAsset = bValid;

			return result;
		}


		/// <summary>
		/// Flags are ANDed, so one invalid check makes the result invalid. Later checks are skipped
		/// only on a failed Result, not on an invalid flag, so asset, address and zero-reading
		/// messages can all appear together.
		/// </summary>
		private Result ValidateUserInput(out bool p_bValid)
		{
			Result result = Result.Success;

			bool bValidEntries = true;
			bool CheckedEntries = true;

			result += ValidateInstallableAsset(out CheckedEntries);
			bValidEntries = bValidEntries & CheckedEntries;

			if( result.IsSuccess ) {
				result += ValidateAddress(out CheckedEntries);
				bValidEntries = bValidEntries & CheckedEntries;
			}

			if( result.IsSuccess ) {
				result += ValidateZeroReading(out CheckedEntries);
				bValidEntries = bValidEntries & CheckedEntries;
			}
			p_bValid = bValidEntries;

			return result;
		}

		/// <summary>
		/// A reading of 0 counts only if its zero checkbox is ticked. Example: dual layout, low
		/// register 5, high register 0 unchecked gives "InvalidZeroHighRegisterReading". The high
		/// register is checked only when the low one passed.
		/// </summary>
		private Result ValidateZeroReading(out bool p_bValidZeroReading)
		{
			Result result = Result.Success;

			bool bValid = true;

			bool bIsZeroReadingChecked = NullDefault.BoolDefault;

			result += GetFormControlValue(m_ZeroReading, ref bIsZeroReadingChecked);

			if( result.IsSuccess ) {

				double dInputReading = NullDefault.DoubleDefault;

				result += GetFormControlValue(m_Reading, ref dInputReading);

				if( result.IsSuccess ) {

					if( (!bIsZeroReadingChecked) && (dInputReading == 0) ) {
						// The message names the low register when the dual layout is loaded, since
						// ebReading then holds the low register.
						if(GetStateValue<bool>(m_SVDualRegisterConfiguaration)) {
							result += DisplayMessage("InvalidZeroLowRegisterReading", m_Reading);
						} else {
							result += DisplayMessage("InvalidZeroReading", m_Reading);
						}

						if( result.IsSuccess ) {
							bValid = false;
						}
					}

				}
			}

			if(GetStateValue<bool>(m_SVDualRegisterConfiguaration)) {

				if( bValid ) {

					bool bIsZeroHighReadingChecked = NullDefault.BoolDefault;

					result += GetFormControlValue(m_ZeroHighReading, ref bIsZeroHighReadingChecked);

					if( result.IsSuccess ) {

						double dInputReading = NullDefault.DoubleDefault;

						result += GetFormControlValue(m_HighReading, ref dInputReading);

						if( result.IsSuccess ) {

							if( (!bIsZeroHighReadingChecked) && (dInputReading == 0) ) {
								result += DisplayMessage("InvalidZeroHighRegisterReading", m_HighReading);
								if( result.IsSuccess ) {
									bValid = false;
								}
							}

						}
					}
				}
			}

			p_bValidZeroReading = bValid;

			return result;
		}

		/// <summary>
		/// After binding the page into the components, writes the meter's address key back to the
		/// address key control. The flag is false when no address (key 1 or lower) is bound.
		/// </summary>
		private Result DisplaySelectedAddress(out bool p_bValidSelectedAddress)
		{
			Result result = Result.Success;

			bool bValid = true;

			IWaterMeter objWaterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;

			if( objWaterMeter != null ) {

				result += ValidateChildApplets();

				if( result.IsSuccess ) {

					if( objWaterMeter.Address.AddressKey > 1 ) {

						result += SetControlValue(m_AddressKey, objWaterMeter.Address.AddressKey);

					} else {
						bValid = false;
					}

				} else {
					result += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Failed while retrieving the Reference of WaterMeter calling ValidateChildApplets() method in DisplaySelectedAddress(). ");
				}

			} else {

				result += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterMeter Object from Complist in DisplaySelectedAddress(). ");
			}

			p_bValidSelectedAddress = bValid;

			return result;
		}

		/// <summary>
		/// Asks the address child to match an existing address, then reads its key and text length.
		/// A length of 0 shows "SelectAddress". A length above 0 with key 1 means the typed text
		/// matched no address and shows "InvalidAddress". Only a real key is copied to the meter
		/// and can set the flag to true.
		/// </summary>
		private Result ValidateAddress(out bool p_bValidSelectedAddress)
		{
			Result result = Result.Success;
			p_bValidSelectedAddress = false;
			int nAddressKey = 1;
			int nAddressLen = 0;

			result = ValidateChildControl("Welririx.Property.AddressFullApplet");
			if( result.IsSuccess ) {

				result = GetAddressKey(out nAddressKey);
				if( result.IsSuccess ) {
					result = GetAddressLength(out nAddressLen);
				}
			}


			if( result.IsSuccess ) {
				if( nAddressLen == 0 ) {
					result += DisplayMessage("SelectAddress", m_AddressKey);
				}

				if( result.IsSuccess ) {

					if( nAddressLen > 0 ) {
						if( nAddressKey == 1 ) {
							result += DisplayMessage("InvalidAddress", m_AddressKey);
						} else {

							IWaterMeter objWaterMeter = CompList.GetByID(m_WATERMETER) as IWaterMeter;
							if( objWaterMeter != null ) {
								objWaterMeter.Address.AddressKey = nAddressKey;

								result += DisplaySelectedAddress(out p_bValidSelectedAddress);
							}

						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the address child's total address text length. It stays 0 when the child or
		/// property is missing.
		/// </summary>
		private Result GetAddressLength(out int nAddressLen)
		{
			Result result = Result.Success;

			nAddressLen = 0;

			object objAddressLen = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "TotalLengthAddress");

			if( objAddressLen != null ) {
                nAddressLen = Converter.CastToInt(objAddressLen);
			}

			return result;
		}

        /// <summary>
        /// Ignores its arguments and re-reads the current address key from the address child. It
        /// loads that address and asks the meter whether a position is required there, then sets
        /// the position control's Required attribute to match.
        /// </summary>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result result = Result.Success;

            bool required = false;

            IWaterMeter objWaterMeter = (IWaterMeter)CompList.GetByID(m_WATERMETER);
            // Asset type is set on the meter before the position-required check.
            objWaterMeter.AssetType.AssetType = m_AssetType;

            int iCurrentPositionValue = NullDefault.IntDefault;
            GetAddressKey(out iCurrentPositionValue);

            IAddress objAddress = (IAddress)Welririx.Core.ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
            objAddress.AddressKey = iCurrentPositionValue;
            result += objAddress.LoadByKey();

            if (result.IsSuccess)
            {
                result += objWaterMeter.IsPositionRequired(objAddress, ref required);

                if (result.IsSuccess)
                {
                    Page.AddCommand(new CmdSetControlAttribute(m_Position, "Required", required));
                }
            }

            return result;
        }

		/// <summary>
		/// Reads the address child's primary key. It stays 1 ("no address") when the child or
		/// property is missing.
		/// </summary>
		private Result GetAddressKey(out int nAddressKey)
		{
			Result result = Result.Success;

			nAddressKey = 1;

			object objAddressKey = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "PrimaryKey");

			if( objAddressKey != null ) {
                nAddressKey = Converter.CastToInt(objAddressKey);
			}

			return result;
		}

		/// <summary>
		/// Returns null when the child applet is absent or the property is null. Exceptions are
		/// shown in an error box and also yield null, so callers fall back to their defaults.
		/// </summary>
		protected object GetChildDelegateProperty(string strChildDelegateMoniker, string strPropertyName)
		{
			object objProperty = null;

			try {
				VisualDelegate delegateReference = FindChild(strChildDelegateMoniker);

				if( delegateReference != null ) {
					object propValue = GetDelegateProperty(delegateReference, strPropertyName);

					if( propValue != null ) {
						objProperty = propValue;
					}
				}
			} catch( Exception ex ) {
				OpenErrorBox(ex);
			}

			return objProperty;
		}

		/// <summary>
		/// Asks the named child to run GetExistingAddress. If the child is not found, returns
		/// Success without doing anything.
		/// </summary>
		private Result ValidateChildControl(string sChildMonitor)
		{
			Result result = Result.Success;

			VisualDelegate del = FindChild(sChildMonitor);

			if( del != null ) {
				result = CallChildApplet(del, "GetExistingAddress");
			}

			return result;
		}


		/// <summary>
		/// Builds a three-column table of the asset's meter components, loaded with the asset key
		/// as master. It is filled into the server-side grid if present, otherwise into the posted
		/// GridState after clearing it. With no loaded asset (key 1 or lower) the grid is left as
		/// it is.
		/// </summary>
		protected Result LoadChildComponentsGrid()
		{
			Result result = Result.Success;

			DataTable dataTable = new System.Data.DataTable();
			dataTable.Columns.Add("gcAssetKey", typeof(int));
			dataTable.Columns.Add("gcID", typeof(string));
			dataTable.Columns.Add("gcDesc", typeof(string));

			IAsset objAsset = CompList.GetById<IAsset>(m_ASSET);

			if( objAsset != null && objAsset.AssetKey > 1 ) {

				IWaterMeterComponentCollection objWaterMeterComponentCollection = NewComponent<IWaterMeterComponentCollection>();

				objWaterMeterComponentCollection.MasterComponent = objAsset.AssetKey;
				result += objWaterMeterComponentCollection.Load();

				// With no components, the empty table is still added so the grid shows no stale
				// rows.
				if( objWaterMeterComponentCollection.Count > 0 ) {

					foreach( IWaterMeterComponent objWaterMeterComponent in objWaterMeterComponentCollection ) {
						dataTable.Rows.Add(objWaterMeterComponent.AssetKey, objWaterMeterComponent.ID.ToString(), objWaterMeterComponent.UnitDesc.ToString());
					}
				}
				Grid objGrid = FindControl("gComponents") as Grid;
				if( objGrid != null ) {
					objGrid.AddData(dataTable, false);
				} else {
					String strDecoratedName = GetDecoratedName("gComponents");
					if( strDecoratedName != null ) {
						GridState objGridControl = GetControlValue(strDecoratedName) as GridState;
						if( objGridControl != null ) {
							objGridControl.ClearData();
							objGridControl.AddData(dataTable, false);
						}
					}
				}

			}
			return result;
		}

	}

}
