using System;
using System.Collections;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Property;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// InstallWaterValveApplet
    /// This class implements view for water valve install
    /// </summary>
    public class InstallWaterValveApplet : VisualApplet
    {
        #region private contant members

        /// <summary>
        /// CompList member name for IWaterValve
        /// </summary>
        private const string m_WATERVALVE = "WaterValve";

        /// <summary>
        /// CompList member name
        /// </summary>
        private const string m_ASSET = "Asset";

        /// <summary>
        /// Constant to store WaterValve Moniker
        /// </summary>
        private const string m_WATERVALVEMoniker = "Welririx.AssetManagement.Water.WaterValve";

        /// <summary>
        /// Constant to store AssetLocaiton Moniker
        /// </summary>
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";

        /// <summary>
        /// Constant to store LocationHistory Moniker
        /// </summary>
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";

        /// <summary>
        /// Constant to store Asset Moniker
        /// </summary>
        private const string m_ASSETMoniker = "Welririx.AssetManagement.Asset";

        /// <summary>
        /// Constant to store Address Moniker
        /// </summary>
        private const string m_ADDRESSMoniker = "Welririx.Property.Address";

        /// <summary>
        /// Constant to store AssetId PopUPApplet
        /// </summary>
        private const string m_ASSETIdPopUpApplet = "Welririx.AssetManagement.AssetControl_GenericApplet";

        /// <summary>
        /// Constant to store the custom page URL.
        /// </summary>
        private const string m_INSTALLVALVEPageUrl = "/WaterValve/InstallWaterValve.aspx";


        /// <summary>
        /// Constant to store Selected asset Id id in session
        /// </summary>
        private const string m_SVSelectedAssetId = "SelectedAssetId";

        /// <summary>
        /// Constant to store Asset Type.
        /// </summary>
        private const int m_AssetType = 46;

        /// <summary>
        /// Constant to store Custom Control name in AssetId
        /// </summary>
        private const string m_AssetId = "ebAssetId";

        /// <summary>
        /// Constant to store Custom Control name in Installed Date
        /// </summary>
        private const string m_InstalledDate = "ebInstalledDate";

        /// <summary>
        /// Constant to store Custom Control name in Address
        /// </summary>
        private const string m_Address = "AddressControl";

        /// <summary>
        /// Constant to store Custom Control name in AddressKey
        /// </summary>
        private const string m_AddressKey = "ebAddressKey";

        /// <summary>
        /// Constant to store Custom Control name in Position
        /// </summary>
        private const string m_Position = "ebPosition";

        /// <summary>
        /// Constant to store Custom Control name in Reading
        /// </summary>
        private const string m_Reading = "ebReading";
        
        /// <summary>
        ///Constant to store Custom Control name in ZeroReading
        /// </summary>
        private const string m_ZeroReading = "chkZeroReading";

       /// <summary>
        /// Constant to store Custom Control name in ServiceStatus
        /// </summary>
        private const string m_ServiceStatus = "ebServiceStatus";

       

        #endregion private contant members


        #region The Page Url

        /// <summary>
        /// Overrides PageUrl property on base class to return a custom page URL.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                // The page path comes from the base PagePath, so the install page moves with it.
                return base.PagePath + m_INSTALLVALVEPageUrl;
            }
        }

        #endregion

        #region Overriden method

        /// <summary>
        /// Clean up the state settings for this Applet
        /// - the state settings for this applet are cached and only cleaned up if this Applet is closed
        /// - if the Applet State values are not reset after each execution, the application will
        ///   behave inconsistently
        /// - should be overridden by derived Applets to clean up any Applet State values that should
        ///   only be held during the execution of the Applet
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            // The selected asset id and the InPopup flag are cleared together. A reopened applet
            // then neither compares against a stale id nor skips text-change handling.
            ClearStateValue(m_SVSelectedAssetId);
            ClearStateValue("InPopup");
        }


        #endregion

        #region public methods


        /// <summary>
        /// Initializes a new instance of the <see cref="InstallWaterValveApplet"/> class.
        /// </summary>
        public InstallWaterValveApplet()
        {
        }

        /// <summary>
        /// This method creates from the map file various components used in the this delegate.
        /// This method will create the WaterValve and Asset components
        /// </summary>
        /// <returns>
        /// Result
        /// </returns>
        protected override Result SetDefaultValues()
        {
            Result res = Result.Success;
            res += base.SetDefaultValues();

            if (res.IsSuccess)
            {
                // InPopup starts as false because OnTextChangeInstallableAssetId unboxes it as
                // bool. It must therefore be saved before any text-change event arrives.
                PageValidationMode = PageValidationMode.FormWithoutEvents;
                SaveStateValue("InPopup", false);
    
                // Two components are kept. WaterValve holds the form values, and Asset holds the
                // asset picked by id. Each is added only if NewComponent returned the expected
                // interface.
                IWaterValve oWaterValve = NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve;

                if (oWaterValve != null)
                    CompList.Add(oWaterValve, m_WATERVALVE);

                IAsset oAsset = NewComponent(m_ASSETMoniker, CurrentUser) as IAsset;

                if (oAsset != null)
                    CompList.Add(oAsset, m_ASSET);
            }

            return res;
        }

         /// <summary>
        /// This method is called on the InitialLoad of the applet.
        /// </summary>
        /// <returns>Success if all goes well else an Error</returns>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;
            res += base.InitialLoad();
            if (res.IsSuccess)
            {
                res += base.SetViewTabTitle("Install Valve");
            }
            // SetInitialValues runs only after the tab title succeeds, so a failed title leaves
            // the installed date unset.
            if (res.IsSuccess)
            {
                res += SetInitialValues();
            }
      

            return res;
        }


        /// <summary>
        /// This method is called to open the UI.
        /// </summary>
        /// <returns>Success if all goes well else an Error</returns>
        public override Result InitView()
        {
           
            Result res = Result.Success;
            res += SetViewPage(PageUrl);
          
            return res;
        }


        /// <summary>
        /// This method is called to open the UI.
        /// </summary>
        /// <param name="assetKey">Asset Key of the Water Valve</param>
        /// <param name="addressKey">Address Key of the Water Vavle</param>
        /// <returns>Success if all goes well else an Error</returns>
        public Result InitView(int assetKey, int addressKey)
        {
            Result res = Result.Success;
            IAsset oAsset = CompList.GetByID(m_ASSET) as IAsset;

            // Asset must already be in CompList. SetDefaultValues is the only place shown that
            // adds it.
            oAsset.AssetKey = assetKey;

            res += oAsset.LoadByKey();

            if (res.IsSuccess && !res.IsNoDataFound)
            {
                // The id is stored upper-cased and trimmed, which matches how
                // OnTextChangeInstallableAssetId normalises the id before comparing.
                String strAssetLocationId = oAsset.ID.ToUpper().Trim();

                SaveStateValue(m_SVSelectedAssetId, strAssetLocationId);

                IWaterValve oWaterValve = CompList.GetById<IWaterValve>(m_WATERVALVE);

                // Only a key above 1 is copied. Throughout this applet a key of 1 or less is
                // treated as no address.
                if (addressKey > 1)
                    oWaterValve.Address.AddressKey = addressKey;

                res += base.OpenWindow(this.PageUrl, 1000, 636);
            }

            return res;
        }

        #endregion public methods

        #region Control Handlers


        /// <summary>
        /// This method is raised when Lookup button is clicked.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnClickAddressInfoviewer()
        {
            Result res = Result.Success;

            bool blnValidAddress = NullDefault.BoolDefault;

            res += ValidateAddress(out blnValidAddress);

            if (res.IsSuccess)
            {
                // The address viewer opens only for an address that passes ValidateAddress.
                // Closing it calls OnAddressPopupClosed.
                if (blnValidAddress)
                {
                    int nAddressKey = NullDefault.IntDefault;
                    res += GetAddressKey(out nAddressKey);

                    if (res.IsSuccess)
                    {
                        res += res + CallChildApplet("Welririx.Property.AddressViewerApplet", this.OnAddressPopupClosed, nAddressKey);
                    }
                }
            }
            return res;
        }



      
        /// <summary>
        /// This method is raised when Clear button is clicked.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnClickClear()
        {
            Result res = Result.Success;
            res += ClearControlValues(true);
            return res;
        }


        /// <summary>
        /// This method is raised when Installable Asset search button is clicked.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnClickInstallableAssetPopUp()
        {
            Result res = Result.Success;
            // InPopup is set before the popup opens, so the text-change event raised when the
            // popup fills ebAssetId is ignored. It is reset in OnInstallableAssetPopUpClose.
            SaveStateValue("InPopup", true);
            string strControlValue = NullDefault.StringDefault;

            res += GetFormControlValue(m_AssetId, ref strControlValue);

            if (res.IsSuccess)
            {
                // The current ebAssetId text is passed with "UnInstalled" and m_AssetType, so the
                // popup searches within those filters.
                res += res + CallChildApplet(m_ASSETIdPopUpApplet, this.OnInstallableAssetPopUpClose, strControlValue, "UnInstalled", m_AssetType);
            }
            return res;
        }

        /// <summary>
        /// This method is called when the popup window is closed.
        /// Gets the selected asset id and key. Then gets the other details from the database
        /// and populates the controls with the required values.
        /// </summary>
        /// <param name="p_SelectedAsset">Array of parameters returned from the popup</param>
        /// <returns>Result</returns>
        public Result OnInstallableAssetPopUpClose(params object[] p_SelectedAsset)
        {
            Result res = Result.Success;
            // InPopup is reset first, so text-change handling resumes even when the popup returns
            // nothing usable.
            SaveStateValue("InPopup", false);

            if (p_SelectedAsset != null)
            {
                // A non-null result that is not a GridState returns success with nothing changed.
                // Only a null array is reported as an error.
                if (p_SelectedAsset.Length > 0 && p_SelectedAsset[0] is GridState)
                {

                    GridState state = p_SelectedAsset[0] as GridState;

                    if (state != null)
                    {
                        // Only the first selected row is read.
                        GridState.GridRow oRow = state.SelectedRows[0];

                        object objAssetID = oRow.Cells["Asset.ID"].Value;
                        object objAssetKey = oRow.Cells["Asset.AssetKey"].Value;

                        if (objAssetID != null && objAssetKey != null)
                        {
                            String strAssetID = Converter.CastToString(objAssetID);
                            int iAssetKey = Converter.CastToInt(objAssetKey);

                            // The id is saved as selected before validation. A later text-change
                            // event for the same id is then a no-op.
                            this.SaveStateValue(m_SVSelectedAssetId, strAssetID);

                            IAsset oIAsset = CompList.GetByID(m_ASSET) as IAsset;
                            if (oIAsset != null)
                                oIAsset.ID = strAssetID;
                            
                            // When page validation fails, focus returns to the source control and
                            // the asset's usage is not loaded.
                            if (!ValidatePageControls())
                            {
                                res += Page.AddCommand(new CmdSetFocus(this.VContext.SourceID));
                                return res;
                            }

                            res += SetInstallableAssetInformation(iAssetKey);
                        }
                    }
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Failed to get reference while reading selected values in OnInstallableAssetPopupClose().");
            }

            return res;
        }


        /// <summary>
        /// This method is raised when Save button is clicked.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnClickSave()
        {
            Result res = Result.Success;

            if (ValidatePageControls())
            {
                res += InstallAsset();

                if (res.IsSuccess)
                {
                    // IsClean is set only after a successful install.
                    IsClean = true;
                }

                if (res.HasFailed)
                {
                    string strMessageID = NullDefault.StringDefault;

                    // These codes are mapped to message keys shown on the position control. For a
                    // mapped code, res is replaced by the display result. Any other failure is
                    // returned unchanged.
                    switch (res.Code)
                    {
                        case 4610003L: strMessageID = "NoPositionFound"; break;

                        case 4610004L: strMessageID = "MaxPositionExceeded"; break;

                        case 4610005L: strMessageID = "AlreadyInstalledAtPosition"; break;

                        case 4610006L: strMessageID = "PositionNotValid"; break;
                    }

                    if (strMessageID != NullDefault.StringDefault)
                        res = DisplayMessage(strMessageID, m_Position);

                }
            }

            return res;
        }






        /// <summary>
        /// This method is raised when the zero reading is set.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnClickSetZeroReading()
        {
            Result res = Result.Success;
            // The box is checked and the reading set to 0 together, so ValidateZeroReading accepts
            // the zero.
            res += SetControlAttribute(m_ZeroReading, "checked", true); ;
            res += SetControlValueContaining(m_Reading, "0");

            return res;
        }



        /// <summary>
        /// This method is raised when the text box value is changed value is changed.
        /// </summary>
        /// <returns>Result</returns>
        public Result OnTextChangeInstallableAssetId()
        {

            Result res = Result.Success;

            //Skip it if the textchange event has occured when user selected a value from Search popup.

            if ((bool)GetStateValue("InPopup"))
            {
                return res;
            }

            string AssetId = NullDefault.StringDefault;
            string SelectedInstallableAssetId = NullDefault.StringDefault;

            IAsset oAsset = CompList.GetByID(m_ASSET) as IAsset;
            if (oAsset != null)
            {
                AssetId = oAsset.ID.ToUpper().Trim();
                object objSelectedTestingEquipment = GetStateValue(m_SVSelectedAssetId);
                if (objSelectedTestingEquipment != null)
                    SelectedInstallableAssetId = Converter.CastToString(objSelectedTestingEquipment);
                // Comparison uses the normalised id. For example, " ab12 " and "AB12" count as the
                // same id, so a repeated event does not reload anything.
                if (!AssetId.Equals(SelectedInstallableAssetId))
                {
                    // The new id is stored before validation, so an id that fails validation is
                    // not rechecked until the text changes again.
                    SaveStateValue(m_SVSelectedAssetId, AssetId);  //update new asset id as selected value

                    // An empty id is stored as selected but never validated.
                    if (!AssetId.Equals(NullDefault.StringDefault))
                    {
                        bool blnValid = false;
                        res += ValidateInstallableAsset(out blnValid);
                        if (res.IsSuccess)
                        {
                            //Sets Installable Asset Information
                            if (blnValid)
                                res += SetInstallableAssetInformation(oAsset.AssetKey);
                        }
                    }
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from Complist in OnTextChangeInstallableAssetId(). ");
            }

            return res;
        }


        /// <summary>
        /// This method displays the required message.
        /// </summary>
        /// <param name="p_strMsgID">message resource key</param>
        /// <param name="p_strControlID">Control ID</param>
        /// <returns>Result</returns>
        private Result DisplayMessage(string p_strMsgID, string p_strControlID)
        {
            Result res = Result.Success;
            string message = NullDefault.StringDefault;

            //Get the message from Resource file
            res += ServerApplication.Strings.LoadLocalString(ref message, this, p_strMsgID);

            if (res.IsSuccess)
            {
                // An empty control id gives a modal OK box. Any other id puts the text as a
                // validation message on that control.
                if (p_strControlID.Equals(NullDefault.StringDefault))
                    res += OpenMessageBox(message, CmdShowMessageBox.MessageBoxType.OK);
                else
                    res += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, message));

                if (!res.IsSuccess)
                    res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Display Message failed in DisplayMessage().");
            }
            else
                res += new Result(this, ResultCodesApplet.UNABLEToReadResource, ResultSeverity.Error, "Unable to read resource file in DisplayMessage().");

            return res;
        }

        /// <summary>
        /// This method gets the control value.
        /// </summary>
        /// <param name="p_strControlName">controlname</param>
        /// <param name="p_bControlValue">control value in boolean</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref bool p_bControlValue)
        {
            Result res = Result.Success;

            // The bool and double overloads look up the decorated name directly. The string, int
            // and DateTime overloads match by containment. Across all overloads, an empty value
            // leaves the ref argument unchanged, so the caller's default stands.
            object oControlValue = GetControlValue(GetDecoratedName(p_strControlName));

            if (oControlValue != null)
            {
                if (Converter.CastToString(oControlValue).Length > 0)
                    p_bControlValue = Converter.StringToBoolean(Converter.CastToString(oControlValue));
            }
            else
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");

            return res;
        }


        /// <summary>
        /// This method gets the control value.
        /// </summary>
        /// <param name="p_strControlName">controlname</param>
        /// <param name="p_dControlValue">control value in double</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref double p_dControlValue)
        {
            Result res = Result.Success;

            object oControlValue = GetControlValue(GetDecoratedName(p_strControlName));

            if (oControlValue != null)
            {
                if (Converter.CastToString(oControlValue).Length > 0)
                    p_dControlValue = Converter.CastToDouble(oControlValue);
            }
            else
            {
                // The null-value fallback reads the edit box text. Unlike the DateTime overload,
                // it does not skip empty text.
                EditBox oEditBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

                if (oEditBox != null)
                {
                    p_dControlValue = Converter.CastToDouble(oEditBox.Text);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }

            return res;
        }


        /// <summary>
        /// This method gets the control value.
        /// </summary>
        /// <param name="p_strControlName">controlname</param>
        /// <param name="p_strControlValue">control value in string variable</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref string p_strControlValue)
        {
            Result res = Result.Success;

            object oControlValue = GetControlValueContaining(p_strControlName);

            if (oControlValue != null)
            {
                if (Converter.CastToString(oControlValue).Length > 0)
                    p_strControlValue = Converter.CastToString(oControlValue);
            }
            else
            {
                // The string and int overloads report a missing control as FAILEDOperation, while
                // the others use NOCONTROLFound.
                EditBox oEditBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

                if (oEditBox != null)
                {
                    p_strControlValue = oEditBox.Text;
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }

            return res;
        }

        /// <summary>
        /// This method gets the control value.
        /// </summary>
        /// <param name="p_strControlName">controlname</param>
        /// <param name="p_iControlValue">control value</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref int p_iControlValue)
        {
            Result res = Result.Success;

            object oControlValue = GetControlValueContaining(p_strControlName);

            if (oControlValue != null)
            {
                if (Converter.CastToString(oControlValue).Length > 0)
                    p_iControlValue = Converter.CastToInt(oControlValue);
            }
            else
            {
                EditBox oEditBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

                if (oEditBox != null)
                {
                    p_iControlValue = Converter.CastToInt(oEditBox.Text);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control in GetFormControlValue().");
                }
            }

            return res;
        }

        /// <summary>
        /// This method gets the textbox control value.
        /// </summary>
        /// <param name="p_strControlName">controlname</param>
        /// <param name="p_dtControlValue">control value</param>
        /// <returns>Result</returns>
        private Result GetFormControlValue(string p_strControlName, ref DateTime p_dtControlValue)
        {
            Result res = Result.Success;

            object oControlValue = GetControlValueContaining(p_strControlName);

            if (oControlValue != null)
            {
                if (Converter.CastToString(oControlValue).Length > 0)
                    p_dtControlValue = Convert.ToDateTime(oControlValue);
            }
            else
            {
                EditBox oEditBox = FindControl(GetDecoratedName(p_strControlName)) as EditBox;

                if (oEditBox != null)
                {
                    // Empty text leaves the caller's date unchanged rather than converting it.
                    if (!string.IsNullOrEmpty(oEditBox.Text)) p_dtControlValue = Convert.ToDateTime(oEditBox.Text);
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, "GetFormControlValue:- Unable to get " + p_strControlName + " control value. in GetFormControlValue().");
                }
            }
            return res;
        }

        /// <summary>
        /// This method Installs the  Asset. This method sets Installable Date,Address Key, Position,
        /// Service Status and TotalUsage, and calls InstallAsset method of Water Valve Object
        /// </summary>
        /// <returns>Result</returns>
        private Result InstallAsset()
        {
            Result res = Result.Success;
            bool blnValid = false;

            res += ValidateUserInput(out blnValid);

            if (res.IsSuccess)
            {
                // A false flag returns success without installing. The validators have already
                // shown their messages.
                if (blnValid)
                {

                    int iAssetKey = NullDefault.IntDefault;
                    IAsset oAsset = CompList.GetByID(m_ASSET) as IAsset;

                    if (oAsset != null)
                    {
                        iAssetKey = oAsset.AssetKey;
                    }
                    else
                    {
                        // A missing Asset adds an error, and the res.IsSuccess check below then
                        // prevents the install.
                        res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in InstallAsset().");
                    }

                    IWaterValve oWaterValve = (NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve);

                    if (oWaterValve != null)
                    {
                        Result res2 = Result.Success;
                        
                        // A fresh component is loaded by asset key. The CompList valve only
                        // supplies form values and is never installed itself.
                        res2 += LoadInstallableAssetbyAssetKey(oWaterValve, iAssetKey);


                        res += res2;
                        if (res.IsSuccess)
                        {
                            // No data counts as success in res2, so it is checked separately and
                            // turned into an error.
                            if (!res2.IsNoDataFound)
                            {
                                //Get WaterValveObject from CompList
                                IWaterValve oWaterValveToInstall = CompList.GetByID(m_WATERVALVE) as IWaterValve;
                                if (oWaterValveToInstall != null)
                                {
                                    //Initialize WaterValveBase Object with the Values of the Load WaterValve Object
                                    oWaterValve.InstalledDate = oWaterValveToInstall.InstalledDate;
                                    oWaterValve.Address.AddressKey = oWaterValveToInstall.Address.AddressKey;
                                    oWaterValve.ServiceStatus.Code = oWaterValveToInstall.ServiceStatus.Code;
                                    oWaterValve.Position = oWaterValveToInstall.Position;
                                    oWaterValve.TotalUsage = oWaterValveToInstall.TotalUsage;

                                    res += oWaterValve.InstallAsset();

                                    if (res.IsSuccess)
                                    {
                                        res += DisplayMessage("InstallSuccessful", NullDefault.StringDefault);
                                        // The address and service status are kept after an
                                        // install, and focus goes back to the asset id, so another
                                        // valve can be entered at the same location.
                                        res += ClearControlValues(false);
                                        res += Page.AddCommand(new CmdSetFocus(m_AssetId));
                                    }
                                }
                                else
                                {
                                    res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Water Valve Object from CompList() in InstallAsset().");
                                }
                            }
                            else
                            {
                                res += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No Record found to install Asset in InstallAsset().");
                            }
                        }
                    }
                    else
                    {
                        res += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "Unable to create WaterValve object in InstallAsset().");
                    }
                }
            }
            return res;
        }



        /// <summary>
        /// This method loads installable Asset based on Asset Key got from Asset Object.
        /// </summary>
        /// <returns>Result</returns>
        private Result LoadInstallableAssetbyAssetKey(IWaterValve p_objWaterValveToInstall, int p_iAssetKey)
        {
            Result res = Result.Success;

            // A missing row is not treated as a failure here. Callers must check IsNoDataFound
            // themselves.
            p_objWaterValveToInstall.AssetKey = p_iAssetKey;

            res += p_objWaterValveToInstall.LoadByKey();

            if (!res.IsSuccess)
                res += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load WaterValve object to Install Asset in LoadInstallableAssetbyAssetKey().");

            return res;
        }


        /// <summary>
        /// This method clears Address Control.
        /// </summary>
        /// <returns>Result</returns>
        private Result ClearAddressControl()
        {
            Result res = Result.Success;

            // Get all keys in the collection
            IDictionaryEnumerator textBoxEnum = this.VContext.ControlValues.GetEnumerator();
            // Matching keys are copied to a list first, so ControlValues is not written while its
            // enumerator is live.
            ArrayList keys = new ArrayList();

            while (textBoxEnum.MoveNext())
            {
                //if key ends with search then save it.
                if ((Converter.CastToString(textBoxEnum.Key).IndexOf("SearchEdit_") != -1)
                    || (Converter.CastToString(textBoxEnum.Key).IndexOf("Block") != -1)
                    || (Converter.CastToString(textBoxEnum.Key).IndexOf("Isect") != -1)
                    || (Converter.CastToString(textBoxEnum.Key).IndexOf("Range") != -1)
                    || (Converter.CastToString(textBoxEnum.Key).IndexOf("Street") != -1))

                {
                    keys.Add(Converter.CastToString(textBoxEnum.Key));
                }
            }


            foreach (var key in keys)
            {
                if (Converter.CastToString(key).IndexOf("SearchEdit_") != -1)
                    res += SetControlValueContaining(Converter.CastToString(key), NullDefault.StringDefault);
                else if (Converter.CastToString(key).IndexOf("Block") != -1)
                    res += SetControlValueContaining(Converter.CastToString(key), NullDefault.StringDefault);
                else if (Converter.CastToString(key).IndexOf("Isect") != -1)
                    res += res + SetControlValueContaining(Converter.CastToString(key), NullDefault.StringDefault);
                else if (Converter.CastToString(key).IndexOf("Range") != -1)
                    res += res + SetControlValueContaining(Converter.CastToString(key), NullDefault.StringDefault);
                else if (Converter.CastToString(key).IndexOf("Street") != -1)
                    res += res + SetControlValueContaining(Converter.CastToString(key), NullDefault.StringDefault);
            }


            return res;
        }


        /// <summary>
        /// method to clear the  controls
        /// </summary>
        /// <param name="p_bClear">bollean to determine whether to clear Address control</param>
        /// <returns>Result</returns>
        private Result ClearControlValues(bool p_bClear)
        {
            Result res = Result.Success;

            res += SetControlValueContaining(m_AssetId, NullDefault.StringDefault);
            res += SetControlValueContaining(m_Position, NullDefault.IntDefault);
            res += SetControlValueContaining(m_Reading, 0);
            res += SetControlAttribute(m_ZeroReading, "checked", false); ;

            // When p_bClear is false, the address key, service status and address fields survive.
            // OnClickClear passes true; a successful install passes false.
            if (p_bClear)
            {
                res += SetControlValueContaining(m_AddressKey, NullDefault.StringDefault);
                res += SetControlValueContaining(m_ServiceStatus, NullDefault.StringDefault);
                res += ClearAddressControl();
            }

            // The stored id is reset, so the next text change in ebAssetId is always treated as
            // new.
            SaveStateValue(m_SVSelectedAssetId, NullDefault.StringDefault);

            // Each component is cleared only if every earlier step succeeded. SetInitialValues
            // then puts the installed date back to now.
            if (res.IsSuccess)
            {
                IWaterValve oWaterValve = CompList.GetByID(m_WATERVALVE) as IWaterValve;
                if (oWaterValve != null)
                    res += oWaterValve.Clear();
            }

            if (res.IsSuccess)
            {
                IAsset oAsset = CompList.GetByID(m_ASSET) as IAsset;
                if (oAsset != null)
                    res += oAsset.Clear();
            }

              if (res.IsSuccess)
              {
                  res += SetInitialValues();
              }
            return res;
        }

        /// <summary>
        /// This method gets the conrol and assigns a component,its associated property name
        /// to UI control member.This method is used for reading a record
        /// when RetrievalGrid is clicked.
        /// </summary>
        /// <returns>Result</returns>
        private Result GetConrolsAndSetBindProperty()
        {
            Result res = Result.Success;

            String strBindPropertyFullName = NullDefault.StringDefault;

            strBindPropertyFullName = "Asset.ID";
            res += SetBindPropertyForEditBox(m_AssetId, strBindPropertyFullName, m_ASSETMoniker);

            strBindPropertyFullName = "WaterValve.InstalledDate";
            res += SetBindPropertyForEditBox(m_InstalledDate, strBindPropertyFullName, m_WATERVALVEMoniker);

            // The address control and the address key edit box bind to the same property, so both
            // show one address key.
            strBindPropertyFullName = "WaterValve.Address.AddressKey";
            res += SetBindPropertyForAddressControl(m_Address, strBindPropertyFullName, m_WATERVALVEMoniker);

            strBindPropertyFullName = "WaterValve.Address.AddressKey";
            res += SetBindPropertyForEditBox(m_AddressKey, strBindPropertyFullName, m_WATERVALVEMoniker);

            strBindPropertyFullName = "WaterValve.Position";
            res += SetBindPropertyForEditBox(m_Position, strBindPropertyFullName, m_WATERVALVEMoniker);

            strBindPropertyFullName = "WaterValve.ServiceStatus.Code";
            res += SetBindPropertyForEditBox(m_ServiceStatus, strBindPropertyFullName, m_WATERVALVEMoniker);

            strBindPropertyFullName = "WaterValve.TotalUsage";
            res += SetBindPropertyForEditBox(m_Reading, strBindPropertyFullName, m_WATERVALVEMoniker);

            return res;
        }

        /// <summary>
        /// This method sets the property name,moniker,for editbox.
        /// </summary>
        /// <param name="p_strControlId">control name</param>
        /// <param name="p_strBindProperty">bind proprty name</param>
        /// <param name="p_strMoniker">componnet moniker name</param>
        /// <returns>Result</returns>
        private Result SetBindPropertyForEditBox(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            Result res = Result.Success;

            // The lookup uses the plain control id, not GetDecoratedName.
            EditBox oEditBox = FindControl(p_strControlId) as EditBox;

            if (oEditBox != null)
            {
                oEditBox.Bind = p_strBindProperty;
                oEditBox.Moniker = p_strMoniker;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForEditBox().");
            }

            return res;
        }


        /// <summary>
        /// This method sets Initial Values, like Installed date to current date, .
        /// </summary>
        /// <returns>Result</returns>
        private Result SetInitialValues()
        {
            Result res = Result.Success;
            //Set Water Valve Object Instalation Date
            IWaterValve oWaterValve = CompList.GetByID(m_WATERVALVE) as IWaterValve;
            if (oWaterValve != null)
            {
                // This uses the server's local time, not UTC.
                oWaterValve.InstalledDate = System.DateTime.Now;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterValve object from CompList() in SetInitialValues().");
            }

            return res;
        }


        /// <summary>
        /// This method retrieves Total Usage from Database for the given Installable Asset.
        /// </summary>
        /// <returns>Result</returns>
        private Result SetInstallableAssetInformation(int p_iAssetKey)
        {
            Result res = Result.Success;

            // A temporary component is loaded so that only TotalUsage is copied into the CompList
            // valve. The other form values there stay as entered.
            IWaterValve oWaterValve = (NewComponent(m_WATERVALVEMoniker, CurrentUser) as IWaterValve);

            if (oWaterValve != null)
            {

                oWaterValve.AssetKey = p_iAssetKey;
                res += oWaterValve.Load();

                if (res.IsSuccess)
                {
                    if (!res.IsNoDataFound)
                    {
                        IWaterValve oWaterValveData = CompList.GetByID(m_WATERVALVE) as IWaterValve;

                        if (oWaterValveData != null)
                        {
                            //assign loaded value to original instance
                            oWaterValveData.TotalUsage = oWaterValve.TotalUsage;
                            res += SetControlValueContaining(m_Reading, oWaterValve.TotalUsage);
                        }
                        else
                        {
                            res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Water Valve object from Complist() in SetInstallableAssetInformation().");
                        }
                    }
                    else
                    {
                        res += new Result(this, ResultCodesApplet.NODATAFound, ResultSeverity.Error, "No data found against Asset Key " + oWaterValve.AssetKey + " in SetInstallableAssetInformation().");
                    }
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Failed while loading Water Valve object in SetInstallableAssetInformation().");
                }

            }
            else
            {
                res += new Result(this, ResultCodesApplet.NOMEMORYAllocation, ResultSeverity.Error, "WaterValve New Object is not Created in SetInstallableAssetInformation().");
            }

            return res;
        }

        /// <summary>
        /// This method sets the property name,moniker,for Address control.
        /// </summary>
        /// <param name="p_strControlId">control name</param>
        /// <param name="p_strBindProperty">bind proprty name</param>
        /// <param name="p_strMoniker">componnet moniker name</param>
        /// <returns>Result</returns>
        private Result SetBindPropertyForAddressControl(String p_strControlId, String p_strBindProperty, String p_strMoniker)
        {
            Result res = Result.Success;

            AddressControl oAddressControl = FindControl(p_strControlId) as AddressControl;

            if (oAddressControl != null)
            {
                oAddressControl.Bind = p_strBindProperty;
                oAddressControl.Moniker = p_strMoniker;
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NOCONTROLFound, ResultSeverity.Error, p_strControlId + " Control not found in SetBindPropertyForAddressControl().");
            }

            return res;
        }


        /// <summary>
        /// This method validates Installable Asset
        /// </summary>
        /// <param name="p_bValidInstallableAsset">bool variable to store validation result</param>
        /// <returns>Result</returns>
        private Result ValidateInstallableAsset(out bool p_bValidInstallableAsset)
        {
            Result res = Result.Success;

            bool blnValidInstallableAsset = true;
            IAsset oAsset = CompList.GetByID(m_ASSET) as IAsset;
            if (oAsset != null)
            {
                // The type is set before the id lookup, so only an id of this asset type is found.
                oAsset.AssetType.AssetType = m_AssetType;

                res += oAsset.LoadAssetByIDandType();

                if (res.IsSuccess)
                {
                    if (!res.IsNoDataFound)//data found against the entered asset id.
                    {
                        DateTime dtInstalledDate = NullDefault.DateTimeDefault;
                        res += GetFormControlValue(m_InstalledDate, ref dtInstalledDate);
                        if (res.IsSuccess)
                        {
                            // A default ExpireDate means no expiry. Both this check and the
                            // address check run, so both messages can appear for one asset.
                            if (oAsset.ExpireDate != NullDefault.DateTimeDefault && dtInstalledDate > oAsset.ExpireDate)
                            {
                                res += DisplayMessage("ExpiredAsset", m_AssetId);
                                blnValidInstallableAsset = false;
                            }

                            // An asset whose address key is above 1 already has an address and is
                            // reported as InstalledAsset.
                            if (oAsset.Address.AddressKey > 1)
                            {
                                res += DisplayMessage("InstalledAsset", m_AssetId);
                                blnValidInstallableAsset = false;
                            }
                        }
                    }
                    else
                    {
                        res += DisplayMessage("InvalidAssetID", m_AssetId);

                        if (res.IsSuccess)
                            blnValidInstallableAsset = false;
                    }
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.FAILEDLoad, ResultSeverity.Error, "Unable to load Asset object to Install Asset in ValidateInstallableAsset().");
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of Asset Object from CompList() in ValidateInstallableAsset().");
            }
            // When the load fails, the flag stays true, but the error result stops the callers.
            p_bValidInstallableAsset = blnValidInstallableAsset;


            return res;
        }


        /// <summary>
        /// This method Validates User Input.
        /// </summary>
        /// <returns>Result</returns>
        private Result ValidateUserInput(out bool p_bValid)
        {
            Result res = Result.Success;

            bool blnValid = true;
            bool blnLocalValid = true;

            // Each later check runs only while res is still successful. A false flag alone does
            // not stop them, so every validation message can be shown in one pass.
            res += ValidateInstallableAsset(out blnLocalValid);
            blnValid &= blnLocalValid;

            if (res.IsSuccess)
            {
                res += ValidateAddress(out blnLocalValid);
                blnValid &= blnLocalValid;
            }

            if (res.IsSuccess)
            {
                res += ValidateZeroReading(out blnLocalValid);
                blnValid &= blnLocalValid;
            }

            p_bValid = blnValid;
            return res;
        }


        /// <summary>
        /// This method validates zero reading.
        /// </summary>
        /// <param name="p_bValidZeroReading">bool variable for setting validation result</param>
        /// <returns>Result</returns>
        private Result ValidateZeroReading(out bool p_bValidZeroReading)
        {
            Result res = Result.Success;

            bool blnValidZeroReading = true;

            bool blnZeroReading = NullDefault.BoolDefault;

            res += GetFormControlValue(m_ZeroReading, ref blnZeroReading);
            if (res.IsSuccess)
            {
                double dTotalUsage = NullDefault.DoubleDefault;

                res += GetFormControlValue(m_Reading, ref dTotalUsage);

                if (res.IsSuccess)
                {
                    // A reading of 0 is accepted only with the zero-reading box checked. Unchecked
                    // with 0 shows InvalidZeroReading; checked with 0 is valid; a reading of 5 is
                    // valid either way.
                    if (!blnZeroReading)
                    {
                        if (dTotalUsage == 0)
                        {
                            res += DisplayMessage("InvalidZeroReading", m_Reading);
                            if (res.IsSuccess)
                                blnValidZeroReading = false;
                        }
                    }
                }
            }
            p_bValidZeroReading = blnValidZeroReading;

            return res;
        }


        /// <summary>
        /// This method displays the Selected Address.
        /// </summary>
        /// <returns>Result</returns>
        private Result DisplaySelectedAddress(out bool p_bValidSelectedAddress)
        {
            Result res = Result.Success;

            bool blnValid = true;

            IWaterValve oWaterValve = CompList.GetByID(m_WATERVALVE) as IWaterValve;

            if (oWaterValve != null)
            {
                //To get Address Key since address control is a user control we have to call its validatechildapplet method
                res += ValidateChildApplets();

                if (res.IsSuccess)
                {
                    // A key of 1 or less marks the address invalid without showing a message.
                    if (oWaterValve.Address.AddressKey > 1)
                    {
                        res += SetControlValue(m_AddressKey, oWaterValve.Address.AddressKey);
                    }
                    else
                        blnValid = false;
                }
                else
                {
                    res += new Result(this, ResultCodesApplet.FAILEDOperation, ResultSeverity.Error, "Failed while retrieving the Reference of WaterValve calling ValidateChildApplets() method in DisplaySelectedAddress(). ");
                }
            }
            else
            {
                res += new Result(this, ResultCodesApplet.NULLCompList, ResultSeverity.Error, "Failed while retrieving the Reference of WaterValve Object from Complist in DisplaySelectedAddress(). ");
            }
            p_bValidSelectedAddress = blnValid;
            return res;

        }


        /// <summary>
        /// This method validates address
        /// </summary>
        /// <param name="p_bValidSelectedAddress">bool variable for setting validation result</param>
        /// <returns>Result</returns>
        private Result ValidateAddress(out bool p_bValidSelectedAddress)
        {
            Result res = Result.Success;
            // The flag stays false unless DisplaySelectedAddress sets it. A message or an error
            // therefore always means an invalid address.
            p_bValidSelectedAddress = false;

            int nAddressKey = 1;
            int nAddressLen = 0;

            // These steps assign res rather than add to it, so only the latest result is kept.
            res = ValidateChildControl("Welririx.Property.AddressFullApplet");

            if (res.IsSuccess)
            {
                res = GetAddressKey(out nAddressKey);
                if (res.IsSuccess)
                {
                    res = GetAddressLength(out nAddressLen);
                }
            }
            if (res.IsSuccess)
            {
                // A length of 0 means nothing was entered, and the user is asked to select an
                // address. A non-zero length with key 1 means the entered text did not resolve to
                // an address.
                if (nAddressLen == 0)
                {
                    res += DisplayMessage("SelectAddress", m_AddressKey);
                }
                if (res.IsSuccess && nAddressLen > 0)
                {
                    if (nAddressKey == 1)
                    {
                        res += DisplayMessage("InvalidAddress", m_AddressKey);
                    }
                    else
                    {
                        IWaterValve oWaterValve = CompList.GetByID(m_WATERVALVE) as IWaterValve;
                        if (oWaterValve != null)
                        {
                            oWaterValve.Address.AddressKey = nAddressKey;
                            res += DisplaySelectedAddress(out p_bValidSelectedAddress);
                        }
                    }

                }

            }
            return res;
        }

        /// <summary>
        /// This method gets address length
        /// </summary>
        /// <param name="nAddressLen">total length of address returned</param>
        /// <returns>Result</returns>
        private Result GetAddressLength(out int nAddressLen)
        {
            Result res = Result.Success;
            // A missing child or property gives 0, which ValidateAddress treats as no address
            // entered.
            nAddressLen = 0;

            object objTotalLengthAdress = null;
            objTotalLengthAdress = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "TotalLengthAddress");
            if (objTotalLengthAdress != null)
            {
                nAddressLen = Converter.CastToInt(objTotalLengthAdress);
            }
            return res;
        }



        


        /// <summary>
        /// This method updates Position control if Address passes the RequiredLocationYN flag.
        /// </summary>
        /// <param name="addrKeys">values returned from the address popup</param>
        /// <returns>Result</returns>
        public Result OnAddressPopupClosed(params object[] addrKeys)
        {
            Result res = Result.Success;

            bool blnPositionRequiredYNFlag = false;
            //Get Water Valve Object from CompList
            IWaterValve oWaterValve = (IWaterValve)CompList.GetByID(m_WATERVALVE);

            //Set Water Valve object type to get asset type specific location result
            oWaterValve.AssetType.AssetType = m_AssetType;

            //Get Address Key
            int nAddressKey = NullDefault.IntDefault;
            // The key defaults to 1 when the address child does not supply one.
            GetAddressKey(out nAddressKey);

            //Get Address Object from NewComponent
            IAddress oAddress = (IAddress)ServerApplication.NewComponent(m_ADDRESSMoniker, CurrentUser);
            oAddress.AddressKey = nAddressKey;

            res += oAddress.LoadByKey();
            //Check Required Position flag
            if (res.IsSuccess)
            {
                // The position rule depends on both the address and the valve's asset type set
                // above.
                res += oWaterValve.IsPositionRequired(oAddress, ref blnPositionRequiredYNFlag);

                if (res.IsSuccess)
                {
                    //Based on the Required Position flag set the Position control required
                    Page.AddCommand(new CmdSetControlAttribute(m_Position, "Required", blnPositionRequiredYNFlag));
                }

            }
            return res;

        }


        /// <summary>
        /// This method gets the address key.
        /// </summary>
        /// <param name="nAddressKey">Address key</param>
        /// <returns>Result</returns>
        private Result GetAddressKey(out int nAddressKey)
        {
            Result res = Result.Success;
            // 1 is the no-address value. It is returned when the child or its PrimaryKey is
            // missing.
            nAddressKey = 1;

            object objPrimaryKey = null;
            objPrimaryKey = GetChildDelegateProperty("Welririx.Property.AddressFullApplet", "PrimaryKey");
            if (objPrimaryKey != null)
                nAddressKey = Converter.CastToInt(objPrimaryKey);

            return res;
        }


        /// <summary>
        /// Gets child delegate property
        /// </summary>
        /// <param name="strChildDelegateMoniker">childdelegate monikerg name </param>
        /// <param name="strPropertyName">property name</param>
        /// <returns>Value</returns>
        protected object GetChildDelegateProperty(string strChildDelegateMoniker, string strPropertyName)
        {
            object value = null;
            try
            {
                // Find the ChildDelegate.
                VisualDelegate delegateInstance = FindChild(strChildDelegateMoniker);

                if (delegateInstance != null)
                {
                    //Get the value of the requested property
                    object objvalue = GetDelegateProperty(delegateInstance, strPropertyName);
                    if (objvalue != null)
                        value = objvalue;
                }
            }
            catch (Exception e)
            {
                // On an exception the error is shown and null is returned, so callers fall back to
                // their own defaults.
                OpenErrorBox(e);
            }

            return value;
        }

        /// <summary>
        /// This method calls address control getexistingaddress  method
        /// </summary>
        /// <param name="sChildMonitor">childdelegate monikerg name </param>
        /// <returns>Result</returns>
        private Result ValidateChildControl(string sChildMonitor)
        {
            Result res = Result.Success;
            VisualDelegate objChildDelegate = null;

            objChildDelegate = FindChild(sChildMonitor);
            // A missing child returns success without calling GetExistingAddress.
            if (objChildDelegate != null)
                res = CallChildApplet(objChildDelegate, "GetExistingAddress");
            return res;
        }


        #endregion private methods





        /// <summary>
        /// Class to store the custom result codes
        /// </summary>
        public struct ResultCodesApplet
        {
            /// <summary>NULLCompList</summary>
            public const long NULLCompList = 0; 
           
            /// <summary>NOMEMORYAllocation</summary>
            public const long NOMEMORYAllocation = 1; 

            /// <summary>FAILEDOperation</summary>
            public const long FAILEDOperation = 2; 
           
            /// <summary>NOCONTROLFound</summary>
            public const long NOCONTROLFound = 3; 

            /// <summary>UNABLEToReadResource</summary>
            public const long UNABLEToReadResource = 4; 

            /// <summary>NODATAFound</summary>
            public const long NODATAFound = 5; 

            /// <summary>FAILEDLoad</summary>
            public const long FAILEDLoad = 6; 
        }

    }
}
