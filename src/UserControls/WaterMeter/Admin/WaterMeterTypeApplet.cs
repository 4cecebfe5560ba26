/*
 * Runs the modal window that creates or edits a water meter type. InitView stores the meter type
 * code and opens ManageWaterMeterType.aspx, and the code survives the round trip through the state
 * methods under the key MeterTypeCode. An empty code means create mode and any other code means
 * edit mode: InitialLoad either loads the type or sets defaults, and DefaultSaveRule calls
 * CreateMeterType or ModifyMeterType. The register configuration decides which user control goes
 * into uccRegister.
 */
using System;
using System.Collections;
using System.Web.UI;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water 
{
	public class WaterMeterTypeApplet : Welririx.UI.Web.ChildVisualApplet 
	{
		#region Constructor
		public WaterMeterTypeApplet() : base(){}
		#endregion

		#region Result Codes
		/// <summary>
		/// Codes 0 to 4 tag the Result objects this applet raises; each is paired with a message
		/// that names the method that failed.
		/// </summary>
		public struct ResultCodesApplet 
		{
			public const long NULLComponentInCompList = 0;
			public const long ERRORSwappingUserControl = 1;
			public const long ERRORLoadingObject = 2;
			public const long INVALIDConfigurationType = 3;
			public const long ERRORLoadingXMLFileIntoDOM = 4;
		}
		#endregion

		#region Protected Methods/Properties
		protected override string PageUrl{ get{ return base.PagePath + "/WaterMeter/ManageWaterMeterType.aspx"; } }
		#endregion

		//------------------------------------------------------
		#region Private members
		private string m_MeterTypeCode = NullDefault.StringDefault;
		private const string m_CONFIGFileName = "/UnitsOfMeasure.config";
		#endregion
		//------------------------------------------------------

		//------------------------------------------------------
		#region Applet Level Methods
		//*****************************************************
		protected override Result RetrieveStateSettings() 
		{
			Result l_Result = Result.Success;
			l_Result += base.RetrieveStateSettings();
			
			// InitialLoad and DefaultSaveRule test this restored code's length, so losing it
			// between requests would turn an edit into a create.
			m_MeterTypeCode = Converter.CastToString(GetStateValue("MeterTypeCode"));

			return l_Result;
		}
		//*****************************************************
		protected override void SaveStateSettings(bool p_IsFinal)
		{			
			base.SaveStateSettings(p_IsFinal);

			this.SaveStateValue("MeterTypeCode", m_MeterTypeCode);
		}
		//*****************************************************
		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();

			this.ClearStateValue("MeterTypeCode");
		}
		#endregion
		//------------------------------------------------------
		
		//------------------------------------------------------
		#region Public Methods
		//*****************************************************
		public Result InitView(string p_MeterTypeCode)
		{
			// An empty code opens the window in create mode; any other value, for example ABC,
			// opens it in edit mode for that type. The result of OpenModalWindow replaces the
			// initial Success.
			Result l_Result = Result.Success;

			// Store input parameters
			m_MeterTypeCode										= p_MeterTypeCode;

			// Transfer to ManageWaterMeterType.aspx
			l_Result = base.OpenModalWindow(this.PageUrl, 600, 536, "Water Meter Type");

			return l_Result;
		}
		#endregion
		//------------------------------------------------------

		//------------------------------------------------------
		#region Page Level Methods
		//*****************************************************
		// InitialLoad
		protected override Result InitialLoad() 
		{
			Result l_Result = Welririx.Core.Result.Success;

			// Add the volume units of measure to the unit of measure dropdown box
			l_Result += AddUnitOfMeasurementsToDropDown();

			// In edit mode, for example with the code ABC, Code is set to ABC, the type is loaded,
			// ebCode is disabled and the register control is chosen from the loaded Configuration.
			if (m_MeterTypeCode.Length > 0) 
			{
				// Get the water meter type component
				IWaterMeterType l_oWMT = (IWaterMeterType) this.CompList.GetByID("WaterMeterType");
				// If WaterMeterType is missing from CompList, for example because NewComponent
				// returned null in SetDefaultValues, the code adds NULLComponentInCompList instead
				// of loading.
				if (l_oWMT != null) 
				{
					l_oWMT.Code	= m_MeterTypeCode;
					l_Result += l_oWMT.LoadByID();

					// A load that succeeds but finds no data is treated as a failure and reported
					// as ERRORLoadingObject.
					if (l_Result.IsSuccess && !l_Result.IsNoDataFound)
					{
						// The code is the ID that LoadByID used, and in this mode DefaultSaveRule
						// modifies rather than creates, so the field is locked.
						EditBox l_ebCode = (EditBox)FindControl("ebCode");

						// Disable the code control
						if (l_ebCode != null)
							l_ebCode.Enabled = false;

						// One Dial and Freestyle share WaterMeterTypeReading.ascx, and only
						// High/Low uses the two-register control. Any other Configuration adds
						// INVALIDConfigurationType, but the focus command below is still added.
						if (l_oWMT.Configuration.Equals(MeterRegisterConfig.ONEDIAL))
						{
							// Swap the ucc with the appropriate one for the Configuration selected								
							l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeReading.ascx");
						}
						else if (l_oWMT.Configuration.Equals(MeterRegisterConfig.FREESTYLE))
						{
							l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeReading.ascx");
						}
						else if (l_oWMT.Configuration.Equals(MeterRegisterConfig.HIGHLOW))
						{
							l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeHighLowReading.ascx");
						}
						else
						{
							l_Result += new Result(this, ResultCodesApplet.INVALIDConfigurationType, ResultSeverity.Error, "Configuration Type selection is invalid in InitialLoad.");
						}
						l_Result += this.Page.AddCommand (new CmdSetFocus(GetDecoratedName ("ebDescription")));
					}
					else
					{
						l_Result += new Result(this, ResultCodesApplet.ERRORLoadingObject, ResultSeverity.Error, "Water Meter Type object could not be loaded in InitialLoad.");
					}
				}
				else 
				{
					l_Result += new Result(this, ResultCodesApplet.NULLComponentInCompList, ResultSeverity.Error, "Water Meter Type component is null in InitialLoad.");
				}
			}
			else 
			{
				// Applet loaded in 'Create' mode.

				// Swap the ucc with the appropriate one for the Configuration selected. Even in creation mode
				// 'One Dial' is selected by default in the DropDowndropdown box so we need to reflect that change.
				l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeReading.ascx");

				// If the swap failed, l_Result is replaced rather than added to, so only
				// ERRORSwappingUserControl is returned, and the multiplier default and the focus
				// step are skipped.
				if (l_Result.IsSuccess)
				{
					// Set the default multiplier value to 1
					l_Result += SetControlValueContaining ("ebMultiplier", "1");

					// Set focus to the code input control
					l_Result += this.Page.AddCommand (new CmdSetFocus(GetDecoratedName ("ebCode")));
				}
				else
					l_Result = new Result (this, ResultCodesApplet.ERRORSwappingUserControl, ResultSeverity.Error, "Error swapping user control in InitialLoad.");
			}
		
			return l_Result;
		}
		//*****************************************************
		protected override Result SetDefaultValues() 
		{
			Result l_Result = Result.Success;

			// The base result overwrites the initial Success, and the component is created only if
			// the base succeeded.
			l_Result = base.SetDefaultValues();
			
			if (l_Result.IsSuccess) 
			{

				// If NewComponent returns null, nothing is added, and later lookups of
				// WaterMeterType report NULLComponentInCompList.
				IWaterMeterType l_oWMT = (IWaterMeterType)this.NewComponent ("Welririx.AssetManagement.Water.WaterMeterType");

				if (l_oWMT != null)
					this.CompList.Add(l_oWMT, "WaterMeterType");
			}

			return l_Result;
		}							
		//*****************************************************
		// DefaultCancelRule
		public override Result DefaultCancelRule()
		{
			Result l_Result	= Result.Success;

			// The base rule runs first; the window is then closed whatever the base result was,
			// and the close result is added to it.
			l_Result += base.DefaultCancelRule();

			// Close the window
			l_Result = l_Result + CloseModalView (true, "");

			return l_Result;
		}
		//*****************************************************
		
		//*****************************************************
		// DefaultSaveRule
		public override Result DefaultSaveRule()
		{
			Result l_Result			= Result.Success;
			// l_Success stays true unless a known save error is shown, and it decides whether the
			// window closes.
			bool l_Success = true;

			// If page validation fails, nothing is saved and Success is returned, so the window
			// stays open for correction.
			if (ValidatePageControls())
			{
				IWaterMeterType l_oWMT = (IWaterMeterType) this.CompList.GetByID("WaterMeterType");
				// For One Dial and Freestyle, the three high-register properties are zeroed before
				// saving, so only a High/Low type keeps high-register values. The ddConfiguration
				// text is compared to each MeterRegisterConfig value cast to a string.
				if (l_oWMT != null)
				{
					// We need to reset the values entered to 0 for the following configuration types
					string  l_configurationType	= Converter.CastToString(GetControlValue("ddConfiguration"));
					
					// One-dial & Freestyle
					if ((l_configurationType.Equals(Converter.CastToString(MeterRegisterConfig.ONEDIAL)))
						|| (l_configurationType.Equals(Converter.CastToString(MeterRegisterConfig.FREESTYLE))))
					{
						// Assign the value 0 to all three register values
						l_oWMT.HighRegisterNumberOfDials	= 0;
						l_oWMT.HighRegNumberOfDecimals		= 0;
						l_oWMT.HighRegisterMultiplier		= 0;
					}

					// This is the same mode test as InitialLoad: a stored code modifies the
					// existing type, and an empty code creates a new one.
					if (m_MeterTypeCode.Length > 0) 
						l_Result += l_oWMT.ModifyMeterType();
					else
						l_Result += l_oWMT.CreateMeterType();

					string l_DialogMsg = NullDefault.StringDefault;
					
					// Two save result codes become message IDs: 6011 becomes PrimaryKeyVoilation
					// and 2018 becomes RecordChanged. For example, a save returning 2018 sets
					// l_DialogMsg to RecordChanged and l_Success to false.
					if (l_Result.Code == 6011)
					{
						l_DialogMsg = "PrimaryKeyVoilation";
						l_Success						= false;
					}
					else if (l_Result.Code == 2018)
					{
						l_DialogMsg = "RecordChanged";
						l_Success						= false;
					}

					// DisplayMessage's result replaces the save error, so l_Result may be a
					// success afterwards; it is l_Success being false that keeps the window open.
					if (l_DialogMsg.Length > 0) 
						l_Result = DisplayMessage(l_DialogMsg);

				}
				else 
				{
					l_Result += new Result(this, ResultCodesApplet.NULLComponentInCompList, ResultSeverity.Error, "Water Meter Type component is null in DefaultSaveRule.");
				}

				if (l_Result.IsSuccess)
				{
					if (l_Success)
						l_Result = l_Result + CloseModalView (true, "");
				}
			}

			return l_Result;
		}
		//*****************************************************

		//*****************************************************
		public Result OnConfigurationSelectionChange()
		{
			// Reads ddConfiguration and swaps in the matching register control, using the same
			// mapping as InitialLoad.
			Result l_Result = Result.Success;
			string l_configurationType		= NullDefault.StringDefault;
			l_configurationType				= Converter.CastToString(GetControlValue("ddConfiguration"));

			IWaterMeterType l_oWMT = (IWaterMeterType) this.CompList.GetByID("WaterMeterType");

			if (l_oWMT != null)
			{

				// One-Dial
				if (l_configurationType.Equals(Converter.CastToString(MeterRegisterConfig.ONEDIAL)))
				{
					l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeReading.ascx");
					// Multipliers default to 1 only when IsLoaded is false, so the multiplier
					// controls of a loaded type are left alone.
					if (!l_oWMT.IsLoaded)
						l_Result += SetControlValueContaining ("ebMultiplier", "1");

				}
				// Freestyle
				else if (l_configurationType.Equals(Converter.CastToString(MeterRegisterConfig.FREESTYLE)))
				{
					l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeReading.ascx");
					if (!l_oWMT.IsLoaded)
						l_Result += SetControlValueContaining ("ebMultiplier", "1");
				}
				// High/Low
				else if (l_configurationType.Equals(Converter.CastToString (MeterRegisterConfig.HIGHLOW)))
				{
					l_Result += SwapView("uccRegister", PagePath + "/WaterMeter/WaterMeterTypeHighLowReading.ascx");
					if (!l_oWMT.IsLoaded)
					{
						l_Result += SetControlValueContaining ("ebHighMultiplier", "1");
						l_Result += SetControlValueContaining ("ebLowMultiplier", "1");
					}
				}
				else 
				{
					l_Result += new Result(this, ResultCodesApplet.INVALIDConfigurationType, ResultSeverity.Error, "Configuration Type selection is invalid in OnConfigurationSelectionChange.");
				}
			}
			else
			{
				l_Result += new Result(this, ResultCodesApplet.NULLComponentInCompList, ResultSeverity.Error, "Water Meter Type component is null in OnConfigurationSelectionChange.");
			}

			return l_Result;
		}
		#endregion
		//------------------------------------------------------

		//------------------------------------------------------
		#region Private Methods

		//******************************************************
		private Result AddUnitOfMeasurementsToDropDown ()
		{
			//Spin through all the keys 
			Result l_Result							= Result.Success;
			// If ddUnitOfMeasure is not found, nothing is added; the method returns Success in
			// either case.
			DropDownBox l_DDBox						= (DropDownBox)FindControl("ddUnitOfMeasure");

			if (l_DDBox != null)
			{
				// Each key of the volume units is added as both the item's text and its value, in
				// the dictionary's enumeration order.
				IDictionary l_unitsOfMeasureVolume		= ServerApplication.UnitsOfMeasureConfig.GetUnits("volume");

				foreach(string l_key in l_unitsOfMeasureVolume.Keys)
				{
					l_DDBox.Items.Add(new DropDownItem(l_key, l_key, ""));					
				}
			}
			return l_Result;
		}
		//******************************************************
				
		//*****************************************************
		private Result DisplayMessage(string p_MsgId) 
		{
			// The message ID is resolved to local text. If ServerApplication.Strings is null, or
			// the text comes back empty, no box is opened and the result of the load is returned.
			Result l_Result = Result.Success;

			string l_strDialogMsg = NullDefault.StringDefault;
			// Load string from .properties file
			if (ServerApplication.Strings != null)
			{
				l_Result += ServerApplication.Strings.LoadLocalString (ref l_strDialogMsg, this, p_MsgId);
			}

			// Display a dialog if the message loaded from properties file is not empy
			if (l_Result.IsSuccess && l_strDialogMsg != null && l_strDialogMsg.Length > 0)
			{
				l_Result += OpenMessageBox (l_strDialogMsg);
			}

			return l_Result;
		}
		#endregion
		//------------------------------------------------------
	}
}
