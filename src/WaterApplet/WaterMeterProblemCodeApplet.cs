using System;
using Welririx.UI.Web.Events;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.CRM;
using Welririx.Core;
using Welririx.WorkManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Child applet behind the Water Meter Problem popup. It keeps one MeterProblemCode component
	/// in CompList and passes add or edit mode from InitView to InitialLoad through the Mode and
	/// WaterMeterProblemCode state keys. It enables the request type, activity and standard work
	/// order boxes according to the licenses and the exception flag.
	/// </summary>
	public class WaterMeterProblemCodeApplet : ChildVisualApplet
	{
		#region Needed Labels, Labels Id's, for Component and Applet
		
		#region Component Parameters
		
		private const string m_METERProblemCODE = "MeterProblemCode"; 
		private const string m_METERProblemCODE_Moniker = "Welririx.AssetManagement.Water.MeterProblemCode"; 		
		private const string m_METERProblemSMoniker = "Welririx.AssetManagement.Water.MeterProblemCollection";
		private const string m_METERREADINGSMoniker = "Welririx.AssetManagement.Water.MeterReadingCollection";
		
		#endregion
		
		#region EditBoxes Parameters
		
		private const string m_ExceptionCheckBox = "chkException";
		
		#endregion

		#region LookApplet Parameters

		private const string m_REQUESTTYPELookApplet = "Welririx.CRM.RequestTypeLookupApplet";
		private const string m_ACTIVITYDEFINITIONLookupApplet = "Welririx.WorkManagement.ActivityDefnPopupApplet";

		#endregion
		
		#region Contols
		
		private const string m_RequestTypeEditBox = "ebRequestType";
		private const string m_WORKORDERACTIVITYEditBox = "ebWorkOrder";
		private const string _standardWorkOrderEditBox = "ebStandardWorkOrder";

		#endregion

		#region Modes
		private const string m_ADDMode  = "Add";
		private const string m_EDITMode = "Edit";
		#endregion
		
		#endregion

		/// <summary>
		/// The PageUrl property.
		/// </summary>
		protected override string PageUrl
		{
			get
			{
				// The popup page path is relative to base.PagePath.
				return base.PagePath + m_POPUPToDisplay;
			}
		}
		private string m_POPUPToDisplay = "/WaterMeter/ManageWaterMeterProblemCode.aspx";

		#region Width and height for meterproblemcode page.
		
		private const int m_WIDTH_MeterProblemCodePage = 650;
		private const int m_HEIGHT_MeterProblemCodePage = 380;
		
		#endregion
		
		#region Constructor and Component Initializations

		/// <summary>
		/// Initializes a new instance of the WaterMeterProblemCodeApplet class.
		/// </summary>
		public WaterMeterProblemCodeApplet()
		{
		}
		
		#endregion

		#region Override methods

		/// <summary>
		/// Set the default values.
		/// </summary>
		/// <returns></returns>
		protected override Result SetDefaultValues()
		{
			Result l_EnumResult = Result.Success;
			l_EnumResult += base.SetDefaultValues();
			if (l_EnumResult.IsSuccess)
			{
				// The component is registered in CompList under MeterProblemCode. Every handler
				// looks it up by that id and reports a null-component error if creation here
				// returned null.
				IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) ServerApplication.NewComponent(m_METERProblemCODE_Moniker, null, this.CurrentUser);
				if (null != l_objMeterProblemCode)
				{
					CompList.Add(l_objMeterProblemCode, m_METERProblemCODE);
				}
			}
			return l_EnumResult;
		}

		/// <summary>
		/// Clean up the state settings.
		/// </summary>
		protected override void CleanUpStateSettings()
		{
			// These keys must match those written in InitView and read in InitialLoad and
			// OnSaveMeterProblemCode. Clearing them keeps the next opening from inheriting the
			// previous mode or code.
			ClearStateValue("WaterMeterProblemCode");
			ClearStateValue("Mode");

			base.CleanUpStateSettings();
		}
		
		#endregion

		#region Applet Methods

		/// <summary>
		/// Handles initial behavior if this is a visual Applet. Will not be 
		/// executed for non-visual Applets. This method will open the meterproblemcode 
		/// popup window with meterproblemcode data populated (for the edit mode) or empty (for the add mode).
		/// </summary>
		/// <returns></returns>
		public override Result InitView(Object p_objMeterProblemCode)
		{
			Result l_EnumResult = Result.Success;
			// Without access the window is not opened, no state is stored, and Success is still
			// returned.
			if (CurrentUser.HasAccess(8426))
			{
				l_EnumResult += OpenModalWindow(this.PageUrl, m_WIDTH_MeterProblemCodePage, m_HEIGHT_MeterProblemCodePage, "Water Meter Problem");
				
				if (l_EnumResult.IsSuccess)
				{
					// Mode is stored only after the window opened successfully. A null argument
					// means add. Anything else is stored, as a string, as the code to edit.
					if (p_objMeterProblemCode == null)
					{
						SaveStateValue("Mode", m_ADDMode);
					}
					else
					{
						SaveStateValue("WaterMeterProblemCode", Converter.CastToString(p_objMeterProblemCode));
                        SaveStateValue("Mode", m_EDITMode);
					}
				}
			}
			return l_EnumResult;
		}

		/// <summary>
		/// Handles initial behavior if this is a visual Applet. Will not be 
		/// executed for non-visual Applets. This method will open the meterproblemcode 
		/// popup window with meterproblemcode data populated (for the edit mode) or empty (for the add mode).
		/// </summary>
		/// <returns></returns>
		public override Result InitView()
		{
			Result l_EnumResult = Result.Success;
			if (CurrentUser.HasAccess(8426))
			{
				l_EnumResult += OpenModalWindow(this.PageUrl, m_WIDTH_MeterProblemCodePage, m_HEIGHT_MeterProblemCodePage, "Water Meter Problem");
				
				if (l_EnumResult.IsSuccess)
				{
					// Always add mode. Any code still in state is ignored by InitialLoad because
					// Mode is Add.
					SaveStateValue("Mode", m_ADDMode);
				}
			}
			return l_EnumResult;
		}

		/// <summary>
		/// Handles initial behavior for WaterMeterProblemCode Applet.
		/// 
		///	When in EDIT mode, populate the MeterProblemCode component, display the details of 
		///	the selected record.
		///	
		///	When in Add mode, do nothing here.
		/// </summary>
		/// <returns></returns>
		protected override Result InitialLoad()
		{
			Result l_EnumResult = Result.Success;

			l_EnumResult += base.InitialLoad();
			if (l_EnumResult.IsSuccess)
			{
				// Both keys are written by InitView and removed in CleanUpStateSettings. A missing
				// value becomes NullDefault.StringDefault through GetSessionValue and leads to add
				// mode.
				String l_strMeterProblemCode = GetSessionValue(GetStateValue("WaterMeterProblemCode"));
				String l_strMode = GetSessionValue(GetStateValue("Mode"));
				Button btnSave = FindControl("btnSave") as Button;
				// If the save button is not found, neither mode is set up and the component stays
				// as SetDefaultValues created it.
				if (btnSave != null)
				{
					// Edit mode needs both the Edit marker and a stored code. Any other
					// combination opens the page for adding.
					if (l_strMode.Equals(m_EDITMode) && l_strMeterProblemCode != NullDefault.StringDefault)
					{
						l_EnumResult += OpenPopUpinEditMode(l_strMeterProblemCode);
						// The save button gets a different access id in edit mode than in add
						// mode.
						btnSave.ViewAccessId = 8428;
					}
					else
					{
						l_EnumResult += OpenPopUpinAddMode();
						btnSave.ViewAccessId = 8427;
					}
				}
			}
			return l_EnumResult;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the close MeterProblemCode button depressed event. 
		/// Closes the MeterProblemCode Web Page and removed all the stored session values.
		/// </summary>
		/// <returns></returns>
		public Result OnCloseWindow()
		{
			Result l_EnumResult = Result.Success;
			l_EnumResult += base.CloseModalView();
			return l_EnumResult;
		}

		/// <summary>
		/// Handles the MeterProblemCode OK button depressed event. Validates the changes/information user made in the Web
		/// Page, then updates or adds the MeterProblemCode record.
		/// </summary>
		/// <returns></returns>
		public Result OnSaveMeterProblemCode()
		{
			Result l_EnumResult = Result.Success;

			// Both checks must pass before anything is saved. Because of short-circuiting, the
			// standard work order is not validated when the page controls fail.
			if (ValidatePageControls() && ValidStandardWorkOrder())
			{
				// The change handlers run again before validation, so the component's request
				// type, activity and standard work order box match the current entries when they
				// are checked and saved. Order matters: the request type is handled first, and the
				// activity only if that succeeded.
				l_EnumResult += OnRequestTypeChange();
				if (l_EnumResult.IsSuccess)
					{
						l_EnumResult += OnWorkOrderActivityChange();
					}
				if (l_EnumResult.IsSuccess)
				{
					String l_strMode = GetSessionValue(GetStateValue("Mode"));
					// Set to true by ValidateRequestTypeAndWorkOrder when the record must not be
					// saved. The validator has already shown its message, so the save is just
					// skipped.
					Boolean l_bRequestTypeWorkOrderExist = NullDefault.BoolDefault;
					if (l_strMode.Equals(m_EDITMode))
					{
						l_EnumResult += ValidateRequestTypeAndWorkOrder(l_strMode, ref l_bRequestTypeWorkOrderExist);
					}
					else
					{
						// In add mode the request type and activity rules apply only when the
						// Exception box is checked. In edit mode they always apply.
						Boolean l_bException = false;
						l_EnumResult += GetFormControlValue(m_ExceptionCheckBox, ref l_bException);
						if (l_bException)
						{
							l_EnumResult += ValidateRequestTypeAndWorkOrder(l_strMode, ref l_bRequestTypeWorkOrderExist);
						}
					}
					// A mode other than Add or Edit saves nothing.
					if (l_EnumResult.IsSuccess && !l_bRequestTypeWorkOrderExist)
					{
						if (l_strMode.Equals(m_ADDMode))
						{
							l_EnumResult += AddMeterProblemCode();
						}
						else if (l_strMode.Equals(m_EDITMode))
						{
							l_EnumResult += EditMeterProblemCode();
						}
					}
				}
			}
			return l_EnumResult;

		}
		
		/// <summary>
		/// Handles the Checkbox onclick event. 
		/// Whether to display/nondisplay the Request Type, Activity Definition, 
		/// and Standard Work Order edit box.
		/// </summary>
        /// <returns>Result of the operation.</returns>
		public Result OnCheckException()
		{
			Result l_EnumResult = Result.Success;

			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if (null != l_objMeterProblemCode)
			{
				// The flag is read from the component, not from the checkbox control.
				if (l_objMeterProblemCode.IsException)
				{
					//Set the layout of all the edit boxes (Request Type, ActivityDefinition, and Standard Work Order).
					l_EnumResult += SetEditBoxLayout(l_objMeterProblemCode);
				}
				else
				{
					//If Exception checkbox is unchecked, clear the fields in Request Type, Activity Definition.
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox),"enabled",false));
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox),"enabled",false));
					// The request type is cleared unconditionally. The activity and standard work
					// order are cleared only while every step so far has succeeded.
					l_EnumResult += l_objMeterProblemCode.RequestType.Clear (); 
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox),"enabled",false));
					if(l_EnumResult.IsSuccess)
					{
						l_EnumResult += l_objMeterProblemCode.WOActivity.Clear();
					}
					if(l_EnumResult.IsSuccess)
					{
						l_EnumResult += l_objMeterProblemCode.StandardWorkOrder.Clear();
					}
				}
			}
			else
			{
				l_EnumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in CompList in OnCheckException().");
			}

			return l_EnumResult;
		}
		
		/// <summary>
		/// Handles the OnRequestTypeChange event. Whenever the Request Type edit box control
		/// is changed (or loses input cursor), reset the RequestTypeKey.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		public Result OnRequestTypeChange()
		{
			//If the RequestType Editbox (EBLookup control) 
			//is changed manually, then the RequestTypeKey should be 
			//reset to default. This method will be called whenever 
			//the focus is changed (onblur) in the RequestType's 
			//EBLookup control.
			Result l_EnumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if (l_objMeterProblemCode != null)
			{
				// A separate ServiceRequestType is loaded to test whether the typed request type
				// exists before the component's own RequestType is reloaded.
				IServiceRequestType l_objServiceRequestType = (IServiceRequestType) NewComponent("Welririx.CRM.ServiceRequestType", CurrentUser);
				// If the lookup component cannot be created, nothing changes and Success is
				// returned.
				if (l_objServiceRequestType != null)
				{
					l_objServiceRequestType.RequestType = l_objMeterProblemCode.RequestType.RequestType;
					// Assignment, not +=, so this lookup's result replaces the running result.
					l_EnumResult = l_objServiceRequestType.LoadByID();
					if (l_EnumResult.IsSuccess && !l_EnumResult.IsNoDataFound){
						l_EnumResult += l_objMeterProblemCode.RequestType.LoadByID();
					}
					else{
						// When the typed text matches no request type, or the lookup fails, only
						// the key is set back to 1 and the typed text stays.
						l_objMeterProblemCode.RequestType.RequestTypeKey = 1;
					}
				}
			}
			else
			{
				l_EnumResult += new Result(this, (long) ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Meter problem Code component in OnRequestTypeChange().");
			}
			return l_EnumResult;
		}

		/// <summary>
		/// Handles the click request type lookup button event. Whenever the request type lookup button is clicked, 
		/// use CallChildApplet() method to open RequestType Lookup popup window.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		public Result OnRequestTypeClick()
		{
			Result l_enumResult = Result.Success;
			String l_strRequestType = NullDefault.StringDefault;
			Object l_objControlValue = GetControlValue(m_RequestTypeEditBox);
			if (l_objControlValue != null)
			{
				l_strRequestType = Converter.CastToString(l_objControlValue);
			}
			// The current text is passed so the lookup opens on it. The user's choice arrives in
			// OnSelectRequestType.
			l_enumResult = CallChildApplet(m_REQUESTTYPELookApplet, new EventDelegate(OnSelectRequestType), l_strRequestType);
			return l_enumResult;
		}
		
		/// <summary>
		/// Handles the select request type event. Always set the Request Type Key default to 1,
		/// when any other Request Type is selected.
		/// </summary>
		/// <param name="keys"></param>
        /// <returns>Result of the operation.</returns>
		public Result OnSelectRequestType(params object[] keys)
		{
			Result l_enumResult = Result.Success;
			// A null or empty selection leaves the component unchanged. Otherwise the first key,
			// trimmed, becomes the request type before reloading.
			if (keys != null && keys.Length > 0)
			{
				string l_strRequestType = keys[0].ToString().Trim();
				IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
				if (l_objMeterProblemCode != null)
				{
					l_objMeterProblemCode.RequestType.RequestType = l_strRequestType;
					l_enumResult += l_objMeterProblemCode.RequestType.LoadByID();
				}
				else
				{
					l_enumResult += new Result(this, (long) ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL Meter Problem Code component in OnSelectRequestType().");
				}
			}
			return l_enumResult;
		}


		/// <summary>
		/// Handles the OnWorkOrderActivityChange event. Whenever the Activity Definition edit box control
		/// is changed (or loses input cursor), reset the ActivityCode.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		public Result OnWorkOrderActivityChange()
		{
			Result l_EnumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if (l_objMeterProblemCode != null)
			{
				// An empty activity code clears the whole activity. Otherwise the activity is
				// reloaded and its standard work order name is copied into the box.
				if (l_objMeterProblemCode.WOActivity.ActivityCode.Length < 1 || l_objMeterProblemCode.WOActivity.ActivityCode == NullDefault.StringDefault)
				{
					l_objMeterProblemCode.WOActivity.Clear();
				}
				else
				{
					l_EnumResult += l_objMeterProblemCode.WOActivity.LoadByID();
					if (l_EnumResult.IsSuccess)
					{
						l_EnumResult += SetControlValueContaining(_standardWorkOrderEditBox, l_objMeterProblemCode.WOActivity.StandardWorkOrder.Name); 
					}
									else
									{
										// When the activity fails to load, the standard work order
										// is cleared and its box blanked, so no work order from an
										// earlier activity remains. The load error stays in the
										// returned result.
										l_objMeterProblemCode.StandardWorkOrder.Clear ();
										l_EnumResult += SetControlValueContaining (_standardWorkOrderEditBox, ""); 
									}
				}
			}
			else
			{
				l_EnumResult += new Result(this, (long) ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Meter Problem Code component in OnWorkOrderActivityChange().");
			}
			return l_EnumResult;
		}
		

		/// <summary>
		/// Handles the click event. Whenever work order activity definition button is clicked, 
		/// use CallChildApplet() method to open ActivityDefinition Lookup popup window.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		public Result OnWorkOrderActivityClick()
		{
			Result l_enumResult = Result.Success;
			String l_strWorkOrderActivity = NullDefault.StringDefault;
			Object l_objControlValue = GetControlValueContaining(m_WORKORDERACTIVITYEditBox);
			if (l_objControlValue != null)
			{
				l_strWorkOrderActivity = Converter.CastToString(l_objControlValue);
			}
			// The current text is passed so the lookup opens on it. The user's choice arrives in
			// OnSelectActivityDefinition.
			l_enumResult = CallChildApplet(m_ACTIVITYDEFINITIONLookupApplet, new EventDelegate(OnSelectActivityDefinition), l_strWorkOrderActivity);
			return l_enumResult;
		}
		
		/// <summary>
		/// Handles the OnSelectActivityDefinition event. When any other Activity is selected, reset 
		/// the ActivityCode to that selection.
		/// </summary>
		/// <param name="keys"></param>
        /// <returns>Result of the operation.</returns>
		public Result OnSelectActivityDefinition(params object[] keys)
		{
			Result l_enumResult = Result.Success;
			if (keys != null && keys.Length > 0)
			{
				string l_strWorkOrderActivity = keys[0].ToString().Trim();
				IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
				if (l_objMeterProblemCode != null)
				{
					l_objMeterProblemCode.WOActivity.ActivityCode = l_strWorkOrderActivity;
					l_enumResult += l_objMeterProblemCode.WOActivity.LoadByID();
					// The box is filled even if the load failed. The failure still goes into the
					// returned result.
					l_enumResult += SetControlValueContaining (_standardWorkOrderEditBox, l_objMeterProblemCode.WOActivity.StandardWorkOrder.Name); 
				}
				else
				{
					l_enumResult += new Result(this, (long) ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL Meter problem Code component in OnSelectActivityDefinition().");
				}
			}
			return l_enumResult;
		}
		
		
		#region Private methods

		/// <summary>
		/// This method would set the layouts of the edit boxes (RequestType, Activity Definition,
		/// and Standard Work Order) depending on the license.
		/// </summary>
        /// <param name="p_objMeterProblemCode">The meter problem component.</param>
        /// <returns>Result of the operation.</returns>
		private Result SetEditBoxLayout(IMeterProblemCode p_objMeterProblemCode)
		{
			Result l_EnumResult = Result.Success;
			EditBox l_objRequestTypeEditBox = FindControl(m_RequestTypeEditBox) as EditBox;
			EditBox l_objActivityDefnEditBox = FindControl(m_WORKORDERACTIVITYEditBox) as EditBox;
			EditBox l_objStandardWorkOrderEditBox = FindControl (_standardWorkOrderEditBox) as EditBox;

			// When the server-side boxes are found, their Enabled property is set. Otherwise the
			// change is sent to the page as client commands addressed by decorated name.
			if(l_objRequestTypeEditBox != null && l_objActivityDefnEditBox != null)
			{
				// Customer Service alone enables the request type. Work Management alone enables
				// the activity and standard work order. Both licenses enable all three, and
				// neither enables none. This method only enables and never disables.
				if(!CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_objRequestTypeEditBox.Enabled = true;
				}
				else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& !CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_objActivityDefnEditBox.Enabled = true;
					l_objStandardWorkOrderEditBox.Enabled = true;
				}
				else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_objRequestTypeEditBox.Enabled = true;
					l_objActivityDefnEditBox.Enabled = true;
					l_objStandardWorkOrderEditBox.Enabled = true;
				}
			}
			else
			{
				if(!CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox),"enabled",true));
				}
				else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& !CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox),"enabled",true));
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox),"enabled",true));
				}
				else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
					&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
				{
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_RequestTypeEditBox),"enabled",true));
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(m_WORKORDERACTIVITYEditBox),"enabled",true));
					l_EnumResult += Page.AddCommand(new CmdSetControlAttribute(GetDecoratedName(_standardWorkOrderEditBox),"enabled",true));
				}
			}

			return l_EnumResult;
		}

		/// <summary>
		/// Validate whether the same record of RequestType or 
		/// ActivityDefinition with records already in database.
		/// </summary>
		/// <param name="p_sMode"></param>
		/// <param name="p_bIsInValidRecord"></param>
        /// <returns>Result of the operation.</returns>
		private Result ValidateRequestTypeAndWorkOrder (String p_sMode, ref Boolean p_bIsInValidRecord)
		{
			Result l_EnumResult = Result.Success;
			String l_sRequestType = NullDefault.StringDefault;
			String l_sWorkOrderActivity = NullDefault.StringDefault;
			Object l_objControlValue = GetControlValueContaining(m_RequestTypeEditBox);
			Object l_objActivityControlValue = GetControlValueContaining(m_WORKORDERACTIVITYEditBox);
			if(l_objControlValue != null)
			{
				l_sRequestType = Converter.CastToString(l_objControlValue);
				
			}
			if(l_objActivityControlValue != null)
			{
				l_sWorkOrderActivity = Converter.CastToString(l_objActivityControlValue);				
			}
			
			// Request type and activity are mutually exclusive. If both boxes hold non-blank text,
			// the record is marked invalid and the save is skipped. Either one alone, or neither,
			// passes.
			if(l_sRequestType.Trim().Length > NullDefault.IntDefault && l_sWorkOrderActivity.Trim().Length > NullDefault.IntDefault)
			{
				// The flag is only ever set to true in this method, so the caller's initial false
				// carries through when every check passes.
				p_bIsInValidRecord = true;
				l_EnumResult += DisplayMessage("INVALIDRequestType"); 
			}
			
			// The meter reading check runs only in edit mode, because it compares against the
			// stored record. It also runs only if the exclusivity check passed.
			if(!p_bIsInValidRecord && p_sMode.Equals(m_EDITMode))
			{
				Boolean l_bIsResolved = true;
				Boolean l_bIsCompleted = true;
				l_EnumResult += ValidateMeterReading(ref l_bIsResolved, ref l_bIsCompleted);
				// Unresolved requests are reported before incomplete work orders, so only one
				// message is shown per save.
				if(l_EnumResult.IsSuccess  && !l_bIsResolved)
				{
					p_bIsInValidRecord = true;
					l_EnumResult += DisplayMessage("VALIDATERequestForMeterReading"); 
				}
				else if (l_EnumResult.IsSuccess  && !l_bIsCompleted)
				{
					p_bIsInValidRecord = true;
					l_EnumResult += DisplayMessage("VALIDATEWorkOrderForMeterReading"); 
				}
			}
			return l_EnumResult;
		} 

		/// <summary>
		/// Validate returns whether any of the meter reading record which is associated with the ProblemCodeRequest/ProblemCodeWorkOrder 
		/// related to the RequestType/ActivityDefinition for the MeterProblemCode record 
		/// being edited is resolved/completed when user changes the RequestType/ActivityDefinition.
		/// </summary>
		private Result ValidateMeterReading(ref Boolean p_IsResolved, ref Boolean p_IsCompleted)
		{
			Result l_EnumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = CompList.GetByID(m_METERProblemCODE) as IMeterProblemCode;
			// A second, freshly loaded copy holds the stored values, so the edits in the CompList
			// component can be compared with what is saved under the same Code without overwriting
			// the user's input.
			IMeterProblemCode l_objCurrentMeterProblemCode = NewComponent(m_METERProblemCODE_Moniker) as IMeterProblemCode;
			IMeterReadingCollection l_Collection = NewComponent(m_METERREADINGSMoniker, CurrentUser) as IMeterReadingCollection;
			Boolean l_bIsRequestEqual = true;
			Boolean l_bIsWorkOrderEqual = true;
			if(l_Collection != null && l_objCurrentMeterProblemCode != null && l_objMeterProblemCode != null)
			{
				l_objCurrentMeterProblemCode.Code = l_objMeterProblemCode.Code;
				l_EnumResult += l_objCurrentMeterProblemCode.LoadByKey();
				if(l_EnumResult.IsSuccess)
				{
					// Which fields are compared follows the licenses. Customer Service alone
					// compares the request type, Work Management alone the activity code, and both
					// compare both. With neither license, or if the stored record fails to load,
					// both flags stay true and no readings are loaded.
					if(!CurrentUser.HasPurchasedServerLicense("Work Management") 
						&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
					{
						// Both sides are upper-cased, so a change of letter case alone is not a
						// change. Only the edited side is trimmed.
						if(l_objCurrentMeterProblemCode.RequestType.RequestType.ToUpper() != l_objMeterProblemCode.RequestType.RequestType.Trim().ToUpper())
						{
							l_bIsRequestEqual = false;
						}
					}
					else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
						&& !CurrentUser.HasPurchasedServerLicense("Customer Service"))
					{
						if(l_objCurrentMeterProblemCode.WOActivity.ActivityCode.ToUpper() != l_objMeterProblemCode.WOActivity.ActivityCode.Trim().ToUpper())
						{
							l_bIsWorkOrderEqual = false;
						}
					}
					else if(CurrentUser.HasPurchasedServerLicense("Work Management") 
						&& CurrentUser.HasPurchasedServerLicense("Customer Service"))
					{
						if(l_objCurrentMeterProblemCode.RequestType.RequestType.ToUpper() != l_objMeterProblemCode.RequestType.RequestType.Trim().ToUpper())
						{
							l_bIsRequestEqual = false;
						}
						if(l_objCurrentMeterProblemCode.WOActivity.ActivityCode.ToUpper() != l_objMeterProblemCode.WOActivity.ActivityCode.Trim().ToUpper())
						{
							l_bIsWorkOrderEqual = false;
						}
					}
				}
				// Readings for this problem code are loaded only when a compared field changed.
				// Otherwise the collection stays unloaded and both scans below are skipped by
				// their own conditions.
				if(!l_bIsRequestEqual || !l_bIsWorkOrderEqual)
				{
					l_Collection.ProblemCode = l_objMeterProblemCode.Code;
					l_EnumResult += l_Collection.Load();
					// A failed load adds an error, and that also skips both scans below, since
					// they require a successful result.
					if(!l_EnumResult.IsSuccess)
					{
						l_EnumResult += new Result(this, (long) ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load MeterReadingCollection component in ValidateMeterReading().");
					}
				}
				// Reset to true so the caller sees a pass unless the scan finds an open request.
				p_IsResolved = true;
				if(!l_bIsRequestEqual && l_EnumResult.IsSuccess)
				{
					foreach(IMeterReading l_objMeterReading in l_Collection)
					{
						// Readings whose request number is 1 or less are skipped. The first
						// remaining reading whose request is not resolved sets false and stops the
						// scan.
						if(l_objMeterReading.ProblemCodeRequest.ServiceRequestNumber > 1)
						{
							if(l_objMeterReading.ProblemCodeRequest.IsResolved)
							{
								p_IsResolved = true;
							}
							else
							{
								p_IsResolved = false;
								break;
							}							
						}
					}
				}
				p_IsCompleted = true;
				if(!l_bIsWorkOrderEqual)
				{
					// The work order scan runs only if every request passed, so an open request
					// takes precedence and at most one failure is reported.
					if(p_IsResolved && l_EnumResult.IsSuccess)
					{
						foreach(IMeterReading l_objMeterReading in l_Collection)
						{
							// Readings whose work order number is 1 or less are skipped. The first
							// remaining one that is not completed sets false and stops the scan.
							if(l_objMeterReading.ProblemCodeWorkOrder.WorkOrderNumber > 1)
							{
								if(l_objMeterReading.ProblemCodeWorkOrder.IsCompleted)
								{
									p_IsCompleted = true;
								}
								else
								{
									p_IsCompleted = false;
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				l_EnumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in ValidateMeterReading().");
			}
			return l_EnumResult;
		}

		/// <summary>
		/// This method will return the string value of the given object variable.
		/// </summary>
		/// <param name="p_Value"></param>
		/// <returns></returns>
		private string GetSessionValue(Object p_Value)
		{
			String l_strString = NullDefault.StringDefault;
			// A null state value becomes NullDefault.StringDefault, the value InitialLoad compares
			// the code against.
			if (p_Value != null)
			{
				l_strString = Converter.CastToString(p_Value);
			}
			return l_strString;
		}
		
		/// <summary>
		/// Add the new meterproblemcode. Show the message to user if it fails to add record or data is duplicate.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		private Result AddMeterProblemCode()
		{
			Result l_enumResult = Result.Success;
			IMeterProblemCode l_objDataMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if (l_objDataMeterProblemCode != null)
			{
				// A separate component probes the database by the entered code, so the CompList
				// component holding the user's input is not overwritten by the load.
				IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) ServerApplication.NewComponent(m_METERProblemCODE_Moniker, null, this.CurrentUser);
				if (l_objMeterProblemCode != null)
				{
					l_objMeterProblemCode.Code = l_objDataMeterProblemCode.Code;
					// Assignment replaces the running result, so IsNoDataFound below reflects this
					// load alone.
					l_enumResult = l_objMeterProblemCode.LoadByKey();
				}
				else
				{
					l_enumResult += new Result(this, (long) ResultCodesApplet.NULLComponent, ResultSeverity.Error, "NULL MeterProblemCode component in AddMeterProblemCode().");
				}
				if (l_enumResult.IsSuccess)
				{
					// No data found means the code is free. Only then is the record added and the
					// window closed. A found record shows a duplicate message and keeps the window
					// open.
					if (l_enumResult.IsNoDataFound)
					{
						l_enumResult += l_objDataMeterProblemCode.AddMeterProblemCode();
						if (l_enumResult.IsSuccess)
						{
							l_enumResult += CloseModalView();
						}
					}
					else
					{
						l_enumResult += DisplayMessage("DuplicateRecord"); 
					}
				}
				else
				{
					l_enumResult += new Result(this, 5015999L, ResultSeverity.Error, "FAILED to load data in AddMeterProblemCode().");
				}
			}
			else
			{
				l_enumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in CompList in AddMeterProblemCode().");

			}
			return l_enumResult;
		}
		
		/// <summary>
		/// Edit the existing meterproblemcode. Show the message to user if it fails to update the record.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		private Result EditMeterProblemCode()
		{
			Result l_enumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if(l_objMeterProblemCode != null)
			{
				l_enumResult += l_objMeterProblemCode.UpdateMeterProblemCode();
				// The window closes only on success. On failure it stays open and the result is
				// returned, with an extra error added when the update's code is 2018.
				if (l_enumResult.IsSuccess)
				{
					l_enumResult += CloseModalView();
				}
				else if (l_enumResult.Code == 2018L)
				{
					l_enumResult += new Result(this, 5015998L, ResultSeverity.Error,"Update Fails in EditMeterProblemCode().");
				}
			}
			else
			{
				l_enumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in CompList in EditMeterProblemCode().");

			}
			return l_enumResult;
		}
		
		/// <summary>
		/// Open the pop up window for editing an existing meterproblemcode row.
		/// </summary>
		/// <param name="p_strMeterProblemCode"></param>
        /// <returns>Result of the operation.</returns>
		private Result OpenPopUpinEditMode(String p_strMeterProblemCode)
		{
			Result l_EnumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);
			if (l_objMeterProblemCode != null)
			{
				if (p_strMeterProblemCode != NullDefault.StringDefault)
				{
					l_objMeterProblemCode.Code = p_strMeterProblemCode;
					l_EnumResult += l_objMeterProblemCode.LoadByKey();
					// If no record is found, the boxes are left as they are and the load result is
					// returned.
					if(l_EnumResult.IsSuccess && !l_EnumResult.IsNoDataFound)
					{
						// The code is the record's key, so its box is disabled in edit mode.
						// OnCheckException then enables or clears the dependent boxes according to
						// the loaded exception flag.
						l_EnumResult += EnableControl("ebCode", false);
						l_EnumResult += OnCheckException();
					}
				}
			}
			else
			{
				l_EnumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in CompList in OpenPopUpinEditMode().");

			}
			return l_EnumResult;
		}
		
		
		/// <summary>
		/// Open the pop up window for Adding new meterproblemcode row.
        /// </summary>
        /// <returns>Result of the operation.</returns>
		private Result OpenPopUpinAddMode()
		{
            Result l_enumResult = Result.Success;
			IMeterProblemCode l_objMeterProblemCode = (IMeterProblemCode) CompList.GetByID(m_METERProblemCODE);			
			if (l_objMeterProblemCode != null)
			{
				l_objMeterProblemCode.BackgroundColorSelected = System.Drawing.Color.White;
			}
			else
			{
				l_enumResult += new Result(this, (long) ResultCodesApplet.NULLCompList, ResultSeverity.Error, "NULL MeterProblemCode component in CompList in OpenPopUpinAddMode().");
			}
			return l_enumResult;
		}
		
		/// <summary>
		/// Disable the navigation button.
		/// </summary>
		/// <param name="strNavbar"></param>
		/// <param name="strBtnName"></param>
		/// <param name="bDisable"></param>
        /// <returns>Result of the operation.</returns>
		private Result EnableDisableNavigationButton(string strNavbar, string strBtnName, bool bDisable)
		{
			Result l_EnumResult = Result.Success;
            l_EnumResult += Page.AddCommand(new CmdSetInternalButtonDisabled(strBtnName, bDisable));
			return l_EnumResult;
		}

		/// <summary>
		/// Get the form control value.
		/// </summary>
        /// <param name="p_strControlName">The control name.</param>
		/// <param name="p_bControlValue">The control value.</param>
        /// <returns>Result of the operation.</returns>
		private Result GetFormControlValue(String p_strControlName, ref Boolean p_bControlValue)
		{
			Result l_enumResult = Result.Success;
			// The name is decorated here, so callers pass the plain control id.
			Object l_objControlValue = GetControlValue(GetDecoratedName(p_strControlName));
			if (l_objControlValue != null)
			{
				// An empty value leaves the ref argument unchanged, so the caller's initial value
				// acts as the default. A control with no value at all adds an error.
				if (Converter.CastToString(l_objControlValue).Length > 0)
				{
					p_bControlValue = Converter.StringToBoolean(Converter.CastToString(l_objControlValue));
				}
			}
			else
			{
				l_enumResult += new Result(this, (long) ResultCodesApplet.NOTFOUNDControl, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value in GetFormControlValue().");
			}
			return l_enumResult;
		}
		
		/// <summary>
		/// Show message on the screen.
		/// </summary>
		/// <param name="p_sMessageID"></param>
        /// <returns>Result of the operation.</returns>
		private Result DisplayMessage(string p_sMessageID)
		{
			Result l_enumResult = Result.Success;
			
			string l_sErrorMsg = NullDefault.StringDefault;
			// The message id must exist in the applet's local strings. If the lookup fails, no box
			// is shown and an error is added.
			l_enumResult += ServerApplication.Strings.LoadLocalString(ref l_sErrorMsg, this, p_sMessageID);
			if (l_enumResult.IsSuccess) 
			{
				string l_sTitle = "Water Meter Problem Code";
				l_enumResult += VisualApplet.OpenMessageBox(l_sTitle, l_sErrorMsg, Page);	
					
			}
			else
			{
				l_enumResult += new Result(this, (long)WaterMeterProblemCodeApplet.ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");
			}
			return l_enumResult;
		}

		#region Result Codes
		public struct ResultCodesApplet
		{
			public const long NULLCompList				= 0;
			public const long NULLComponent				= 1;
			public const long NOTFOUNDControl			= 2;
			public const long FAILEDLoad				= 3;
			public static long FAILEDOperation			= 4;
		}
		#endregion
		#endregion

		#endregion
        #region Standard Work Order


        // Standard Work Order Copy
        public Result OnStandardWorkOrderPopup()
        {
            Result returnResult = Result.Success;
            String sActivityCode = (string)GetControlValContaining(m_WORKORDERACTIVITYEditBox);
            String sStandardWorkOrder = (string)GetControlValContaining(_standardWorkOrderEditBox);

            // A standard work order can be picked only after an activity is entered, and the popup
            // receives both the current work order and the activity. Without an activity, a
            // validation message is placed on the standard work order box.
            if (sActivityCode != null && sActivityCode.Length > 0)
            {
                returnResult = CallChildApplet("Welririx.WorkManagement.StandardWorkOrderPopupApplet", (EventDelegate)OnStandardWorkOrderPopupClosed, sStandardWorkOrder, sActivityCode);
            }
            else
            {
                String sCtrlName = GetDecoratedName(_standardWorkOrderEditBox);

                String sErrMsgStandardWorkOrderCannotBeSelected = NullDefault.StringDefault;
                returnResult += ServerApplication.Strings.LoadLocalString(ref sErrMsgStandardWorkOrderCannotBeSelected, this, _errMsgIdCannotBeSelected);

                Page.AddCommand(new CmdSetValidationMsg(sCtrlName, sErrMsgStandardWorkOrderCannotBeSelected));
            }
            return returnResult;
        }

        public Result OnStandardWorkOrderPopupClosed(params Object[] parameters)
        {
            Result returnResult = Result.Success;
            if (parameters != null && parameters.Length > 0)
            {
                // The first parameter must be an int work order number. The second carries the
                // selected name that is written into the box.
                int iWorkOrderNum = (int)parameters[0];
                string sSelectedStandardWorkOrder = parameters[1].ToString();

                String sCtrlName = GetDecoratedName(_standardWorkOrderEditBox);

                returnResult += SetControlValue(sCtrlName, sSelectedStandardWorkOrder);
            }
            return returnResult;
        }
        public bool ValidStandardWorkOrder()
        {
            //Do not proceed if license for Work Management is not purchased.
            Result returnResult = Result.Success;
            // Validate not to only save the valid standard work order, also to validate that it is 
            // available for the same activity definition defined in the activity definition.
            bool bExecuteSave = true;

            // Checks run only with the Work Management license. Without it, or with an empty
            // standard work order, true is returned.
            if (CurrentUser.HasPurchasedServerLicense("Work Management"))
            {
                String sActCode = Converter.CastToString(GetControlValueContaining(m_WORKORDERACTIVITYEditBox));

                String sCtrlName = GetDecoratedName(_standardWorkOrderEditBox);
                String sSWOName = (string)GetControlValue(sCtrlName);

                if (sSWOName != null && sSWOName.Length > 0)
                {
                    // A standard work order needs an activity, must exist, and must be valid for
                    // that activity. Each failure returns false and puts its own message on the
                    // standard work order box.
                    if (sActCode != null && sActCode.Length > 0)
                    {
                        IStandardWorkOrder objStandardWorkOrder = (IStandardWorkOrder)NewComponent("Welririx.WorkManagement.StandardWorkOrder", CurrentUser);
                        objStandardWorkOrder.Name = sSWOName;
                        returnResult = objStandardWorkOrder.LoadByID();
                        if (returnResult.IsSuccess && !returnResult.IsNoDataFound)
                        {
                            if (objStandardWorkOrder.ValidActivity(sActCode))
                                bExecuteSave = true;
                            else
                            {
                                bExecuteSave = false;

                                String sErrMsgSWONotValidForActivity = NullDefault.StringDefault;
                                returnResult += ServerApplication.Strings.LoadLocalString(ref sErrMsgSWONotValidForActivity, this, _errMsgIdNotValidForActivity);

                                Page.AddCommand(new CmdSetValidationMsg(sCtrlName, sErrMsgSWONotValidForActivity));
                            }
                        }
                        else
                        {
                            bExecuteSave = false;

                            String sErrMsgSWOnNotExist = NullDefault.StringDefault;
                            returnResult += ServerApplication.Strings.LoadLocalString(ref sErrMsgSWOnNotExist, this, _errMsgIdSWOInvalid);

                            Page.AddCommand(new CmdSetValidationMsg(sCtrlName, sErrMsgSWOnNotExist));
                        }
                    }
                    else
                    {
                        bExecuteSave = false;

                        String sErrMsgActivityNotSpecified = NullDefault.StringDefault;
                        returnResult += ServerApplication.Strings.LoadLocalString(ref sErrMsgActivityNotSpecified, this, _errMsgIdSWORequiresActivity);

                        Page.AddCommand(new CmdSetValidationMsg(sCtrlName, sErrMsgActivityNotSpecified));
                    }
                }
            }
            return bExecuteSave;
        }
        #region Resource File Text
        // These must match the Resource file text for local string for Wses_water_meter_problem_code.ascx.cs.resources
        private const string _errMsgIdCannotBeSelected = "StandardWorkOrderCannotBeSelected";
        private const string _errMsgIdNotValidForActivity = "StandardWorOrderNotValidForActivity";
        private const string _errMsgIdSWOInvalid = "StandardWorkOrderInvalid";
        private const string _errMsgIdSWORequiresActivity = "StandardWorkOrderRequiresActivity";
        #endregion
        #endregion
    }
}
