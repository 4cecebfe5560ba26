/*
 * Shows an existing water miscellaneous asset in the info viewer. SetDefaultValues registers the
 * component, and InitView loads it by key and opens the viewer window. The InitialLoad overloads
 * then fill the location tab, the unit drop-downs and the base data from that component's
 * AssetKey. DefaultUpdateRule saves edits unless the unit ID is a duplicate. Each Rule_swp method
 * loads one viewer tab's user control when its tab is requested.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Error;
using Welririx.AssetManagement;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.Property;
using Welririx.Address;
using Welririx.Extensions;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WaterMiscellaneousInfoViewerApplet.
	/// </summary>
	public class WaterMiscellaneousInfoViewerApplet : AssetInfoViewerApplet
	{    
        //constant for the "WaterMiscellaneous" component object
        private const string m_ASSET = "WaterMiscellaneous";

        //BUS21: Create a Service Inspection
        protected override string m_APP_CREATESERVINSP
        {
            get
            {
                // Names the applet the base uses to create a service inspection for this asset.
                return "Welririx.AssetManagement.Water.WMSCreateServiceInspApplet";
            }
        }

        protected override string m_APP_CREATEASSET
        {
            get
            {
                // Points the base at the create-asset wizard applet for water miscellaneous
                // assets.
                return "Welririx.AssetManagement.Water.WaterMiscellaneousApplet";
            }
        }

        protected override string m_PAGE_INFOVIEWER
        {
            // This is the same page that InitView opens, so the two paths must change together.
            get { return PagePath + "/WaterMiscellaneous/WaterMiscellaneousInfoViewer.aspx"; }
        }

        protected override Result  SetDefaultValues()
        {
            Result theResult = Result.Success;
            try
            {
                // The component is added even when the base call fails, and it is created with the
                // current user.
                theResult = base.SetDefaultValues();
                //Add the "WaterMiscellaneous" object component.
                CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterMiscellaneous", Context.CurrentUser), m_ASSET);
            }
            catch (Exception ex)
            {
                // After an exception, the method returns the base result, which can still be
                // Success.
                OpenErrorBox(ex);
            }
            return theResult;
        }

        public override Result  InitView(System.Object objKey)
        {
            Result theResult = Result.Success;
            try
            {
                // InitInfoViewer receives the raw key; the converted integer key is then set on
                // the registered component and loaded.
                InitInfoViewer(objKey, m_ASSET);
                int key = Converter.CastToInt(objKey);

                // If the component is missing, NullReferenceException is raised here and the catch
                // block shows it.
                IWaterMiscellaneous wtMisc = (IWaterMiscellaneous)CompList.GetByID(m_ASSET);
                wtMisc.AssetKey = key;
                theResult = wtMisc.LoadByKey();
                if (theResult.IsSuccess)
                {
                    // The window opens only after a successful load, using the base Width and
                    // Height.
                    theResult = OpenWindow(PagePath + "/WaterMiscellaneous/WaterMiscellaneousInfoViewer.aspx", Width, Height);
                }
                else
                {
                    // On a failed load, this fixed English text is shown and the load result is
                    // returned.
                    OpenMessageBox("Could not open InfoViewer: failed to load water Miscellaneous.");
                }
            }
            catch (Exception ex)
            {
                OpenErrorBox(ex);
            }
            return theResult;
        }

        //Load data for page
        protected override Result  InitialLoad()
      {
            Result theResult = Result.Success;

            //Get TabPane control
            TabPane ctl_TPViewer = (TabPane)FindControl("TPViewer");
            if (ctl_TPViewer != null)
            {
                // Every tab gets this applet's instance ID. Only the tab whose Method is
                // Rule_swpLocation is filled now; the others load through their Rule_swp methods.
                foreach (TabPage tab in ctl_TPViewer.Controls)
                {
                    tab.AppletId = VContext.InstanceId;
                    switch (tab.Method)
                    {
                        case "Rule_swpLocation":
                            theResult = tab.LoadContent(this.PagePath + "/WaterMiscellaneous/WMSViewer_Location.ascx");
                            break;
                    }   //End Switch
                }   //End Foreach
            }   //End If

            IWaterMiscellaneous wtMisc = (IWaterMiscellaneous)CompList.GetByID(m_ASSET);

            if (wtMisc != null)
            {
                // Skipped when the component is missing, leaving only the tab result.
                theResult += InitialLoad(wtMisc.AssetKey, (int)AssetType.WaterMiscellaneous);
            }
            return theResult;
        }

        //Load data for page
       protected override Result  InitialLoad(string id)
      {
            Result theResult = Result.Success;
            // Fills the same seven drop-downs as the create applet before the base load, adding
            // each result so one failure does not stop the rest.
            theResult += LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
            theResult += LoadUOMDropDownBox("ddbWidthUOM", "LENGTH");
            theResult += LoadUOMDropDownBox("ddbHeightUOM", "LENGTH");
            theResult += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
            theResult += LoadUOMDropDownBox("ddbWeightUOM", "WEIGHT");
            theResult += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
            theResult += LoadUOMDropDownBox("ddbElevationUOM", "LENGTH");

            theResult += base.InitialLoad(id);
            return theResult;
        }

        public override Result  DefaultUpdateRule()
        {
            Result theResult = Result.Success;

            IWaterMiscellaneous misc = (IWaterMiscellaneous)CompList.GetByID(m_ASSET);

            if (misc != null)
            {
                // On a duplicate, the method sets the EBUnitID message and returns Success without
                // saving.
                if (IsDuplicateID(misc))
                {
                    theResult = Result.Success;
                    string errorMessage = "IDExists";
                    theResult += LoadLocalString(ref errorMessage, "IDExists");
                    SetValidationMessage("EBUnitID", errorMessage);
                }
                else
                {
                    // theResult is still Success at this point, so the base update always runs
                    // when the ID is not a duplicate.
                    if (theResult.IsSuccess)
                    {
                        // call base update rule
                        theResult = base.DefaultUpdateRule();
                    }
                }
            }

            return theResult;
        }//End of DefaultUpdateRule

        public Result  Rule_swpLocation(params object[] keys)
        {
            Result theResult = Result.Success;
            // keys[0] must be a string naming the tab; an empty keys array throws
            // IndexOutOfRangeException. The other Rule_swp methods follow the same pattern, each
            // with its own control.
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_Location.ascx");
            return theResult;
        }

        public Result  Rule_swpStructural(params object[] keys)
        {
            Result theResult = Result.Success;
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_Structural.ascx");
            return theResult;
        }

        public Result  Rule_swpAssociated(params object[] keys)
        {
            Result theResult = Result.Success;
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_Associated.ascx");
            // Only the associated tab also loads the safety message collection, adding that result
            // to the tab result.
            theResult += LoadSafetyMessageCollection();
            return theResult;
        }

        public Result  Rule_swpNamePlate(params object[] keys)
        {
            Result theResult = Result.Success;
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_NamePlate.ascx");
            return theResult;
        }

        public Result  Rule_swpAttach(params object[] keys)
        {
            Result theResult = Result.Success;
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_Attachment.ascx");
            return theResult;
        }

        public Result  Rule_swpComments(params object[] keys)
        {
            Result theResult = Result.Success;
            theResult = FillTab(VContext.SourceID, (string)keys[0], this.PagePath + "/WaterMiscellaneous/WMSViewer_Comments.ascx");
            return theResult;
        }
    }   //End of WaterMiscellaneousInfoViewerApplet

}
