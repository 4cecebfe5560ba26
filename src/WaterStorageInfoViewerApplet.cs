/*
 * Info-viewer applet for a single water storage unit. SetDefaultValues registers a
 * WaterStorageUnit component in CompList under the key WaterStorageUnit. InitView loads that
 * component by asset key and opens the viewer page, InitialLoad sets up the tabs and calls the
 * base with the same key, and DefaultUpdateRule blocks saving a duplicate ID. Each Rule_swp method
 * fills one tab with its user control.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Business;
using Welririx.Common;
using Welririx.Common.Utility;
using Welririx.Json;
using Welririx.Core;
using Welririx.Core.ConfigComp;
using Welririx.Core.DD;
using Welririx.Core.Output;
using Welririx.Core.SearchCriteria;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Address;


namespace Welririx.AssetManagement.Water
{
    public class WaterStorageInfoViewerApplet : AssetInfoViewerApplet
    {        
        private const string m_ASSET = "WaterStorageUnit";
        
        /// <summary>
        /// These are the class names the base viewer uses to launch the create-service-inspection
        /// and create-asset applets. m_PAGE_INFOVIEWER gives the same page that InitView opens.
        /// </summary>
        protected override string m_APP_CREATESERVINSP { get { return "Welririx.AssetManagement.Water.WSUCreateServiceInspApplet"; } }
        protected override string m_APP_CREATEASSET { get { return "Welririx.AssetManagement.Water.WaterStorageUnitApplet"; } }
        protected override string m_PAGE_INFOVIEWER { get { return PagePath + "/WaterStorageUnit/WaterStorageUnitInfoViewer.aspx"; } }


        protected override Core.Result SetDefaultValues()
        {
            Result result = Result.Success;
            // Exceptions from the base or from NewComponent go to an error box, and result keeps
            // its last assigned value, for example Success if the base call itself threw.
            try
            {
                result = base.SetDefaultValues();
                CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterStorageUnit", Context.CurrentUser), m_ASSET);
            }
            catch (Exception err)
            {
                OpenErrorBox(err);
            }
            return result;
        }
        public override Result InitView(object objKey)
        {
            Result result = Result.Success;
            try
            {
                InitInfoViewer(objKey, m_ASSET);

                // InitInfoViewer gets the raw key, and the key is then converted to the int
                // AssetKey used by LoadByKey.
                int assetKey = Converter.CastToInt(objKey);
                IWaterStorageUnit waterStorage = (IWaterStorageUnit) CompList.GetByID(m_ASSET);
                waterStorage.AssetKey = assetKey;
                result = waterStorage.LoadByKey();

                if (result.IsSuccess)
                {
                    result = OpenWindow(PagePath + "/WaterStorageUnit/WaterStorageUnitInfoViewer.aspx", Width, Height); 
                }
                else
                {
                    // On a failed load no window opens, and the failed Result is returned along
                    // with this message.
                    OpenMessageBox("Could not open InfoViewer: failed to load water storage unit.");
                }
            }
            catch (Exception err)
            {
                OpenErrorBox(err);
            }

            return result;
        }
        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            //Get the main tab pane from the page
            TabPane MainTabPane = (TabPane)FindControl("TPViewer");

            if (MainTabPane != null)
            {
                //loop through the tabs so we can set them up
                foreach (TabPage tab in MainTabPane.Controls)
                {
                    // Every tab is tied to this applet instance. The foreach casts each child of
                    // TPViewer to TabPage, so the pane must hold only tab pages.
                    tab.AppletId = VContext.InstanceId;
                    switch (tab.Method)
                    {
                        // Method holds the name of a Rule_ method in this class. Only the location
                        // tab is loaded up front, and its LoadContent result replaces result
                        // instead of adding to it.
                        case "Rule_swpLocation":
                            result = tab.LoadContent(PagePath + "/WaterStorageUnit/WSUViewer_Location.ascx");
                            break;
                    }
                }
            }

            IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)CompList.GetByID(m_ASSET);
            if (waterStorageUnit != null)
            {
                // With no registered component the base load is skipped, and only the tab setup
                // result is returned.
                result += base.InitialLoad(waterStorageUnit.AssetKey, 67);
            }

            return result;
        }

        protected override Result InitialLoad(string id)
        {
            Result result = Result.Success;

            // All eight unit boxes are filled before the base load: capacity uses VOLUME units and
            // the other seven use LENGTH. Because += is used, every box is attempted and the
            // results are combined.
            result += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbHeightUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbThicknessUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbGroundElevUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbOverflowElevUOM", "LENGTH");
            result += LoadUOMDropDownBox("ddbCapacityUOM", "VOLUME");
            result += LoadUOMDropDownBox("ddbWaterLevelUOM", "LENGTH");

            result += base.InitialLoad(id);

            return result;
        }

        public override Core.Result DefaultUpdateRule()
        {
            Result result = Result.Success;
            IWaterStorageUnit waterStorageUnit = (IWaterStorageUnit)CompList.GetByID(m_ASSET);
            if (waterStorageUnit != null)
            {
                // A duplicate puts the localized IDExists text on EBUnitID and skips the base
                // update. err starts as the key, and LoadLocalString replaces it by reference.
                // With no registered component, Success is returned without an update.
                if (IsDuplicateID(waterStorageUnit))
                {
                    result = Result.Success;
                    string err = "IDExists";
                    result += LoadLocalString(ref err, "IDExists");
                    SetValidationMessage("EBUnitID", err);
                }
                else if (result.IsSuccess)
                {
                    result = base.DefaultUpdateRule();
                }
            }

            return result;
        }
        public Result Rule_swpLocation(params object[] keys)
        {
            Result result = Result.Success;

            // keys[0] is cast directly, so it must be present and be a string. FillTab gets the
            // viewer's source ID, that key and the tab's user-control path, and the other Rule_swp
            // methods follow the same pattern.
            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterStorageUnit/WSUViewer_Location.ascx");

            return result;

        }
        public Result Rule_swpStructural(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterStorageUnit/WSUViewer_Structural.ascx");

            return result;

        }
        public Result Rule_swpAssociated(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterStorageUnit/WSUViewer_Associated.ascx");
            // The safety message collection loads after FillTab, and its result is added to the
            // fill result.
            result += LoadSafetyMessageCollection();

            return result;

        }
        public Result Rule_swpAttach(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterStorageUnit/WSUViewer_Attachment.ascx");

            return result;
        }
        public Result Rule_swpComments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterStorageUnit/WSUViewer_Comments.ascx");

            return result;
        }
    }
}
