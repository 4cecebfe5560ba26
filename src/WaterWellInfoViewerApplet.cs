/*
 * Drives the water well info viewer. SetDefaultValues registers a new WaterWell component in
 * CompList under the key WaterWell, and InitView loads that component by asset key and opens the
 * viewer page in a window. The InitialLoad overloads prepare the tab pages and the unit-of-measure
 * drop-downs. DefaultUpdateRule blocks a save when the unit ID is a duplicate, and the Rule_swp
 * methods fill individual tabs from their user controls. InitView, InitialLoad and
 * DefaultUpdateRule all fetch the component by the same key, so SetDefaultValues must run first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Meta;
using Welririx.Core.Meta.ComponentSystem;
using Welririx.Core.Persistence;
using Welririx.Core.Search;
using Welririx.Core.Security;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


#pragma warning disable 612

namespace Welririx.AssetManagement.Water
{
public class WaterWellInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
{
    /// <summary>
    /// Key used to store and fetch the WaterWell component in CompList; every lookup in this class
    /// uses it.
    /// </summary>
    private const string m_ASSET = "WaterWell";
    protected override string m_APP_CREATESERVINSP
    {
        get { return "Welririx.AssetManagement.Water.WELLCreateServiceInspApplet"; }
    }
    protected override string m_APP_CREATEASSET
    {
        get { return "Welririx.AssetManagement.Water.WaterWellApplet"; }
    }
    protected override string m_PAGE_INFOVIEWER { get { return PagePath + "/WaterWell/WaterWellInfoViewer.aspx"; } }

    protected override Result SetDefaultValues()
    {
        Result res = Result.Success;
        try
        {
            res = base.SetDefaultValues();
            // The component is created for the current user and added under m_ASSET even when the
            // base call returned a failure Result, because res is not checked before this line.
            CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterWell", Context.CurrentUser), m_ASSET);
        }
        catch (Exception e)
        {
            // If either call throws, the error box is shown and res is returned as it was, which
            // is still Success when the base call itself threw.
            OpenErrorBox(e);
        }

        return res;
    }

    // Method to initialise the infoView
    /// <summary>
    /// Initializes the view.
    /// </summary>
    /// <param name="objKey">The object key.</param>
    /// <returns>Result.</returns>
    public override Result InitView(object objKey)
    {
        Result res = Result.Success;
        try
        {
            base.InitInfoViewer(objKey, m_ASSET);

            int key = Converter.CastToInt(objKey);

            IWaterWell WaterWell = (IWaterWell)CompList.GetByID(m_ASSET);

            WaterWell.AssetKey = key;
            // LoadByKey fills the component from the key just set; the window opens only when it
            // succeeds.
            res = WaterWell.LoadByKey();

            if ( res.IsSuccess)                                                                                
            {

                res = OpenWindow(PagePath + "/WaterWell/WaterWellInfoViewer.aspx", Width, Height);
            }
            else
            {
                OpenMessageBox("Could not open InfoViewer: failed to load water well.");   
            }
        }
        catch (Exception e)
        {
            OpenErrorBox(e);
        }

        return res;
    }

    protected override Result InitialLoad()
    {
        Result res = Result.Success;
        // Find the TabPane control containing all the container pages
        TabPane oTabPane = (TabPane)FindControl("TPViewer");
        if (oTabPane != null)
        {
            // Every child control of the tab pane is cast to TabPage, so any other control type
            // there throws InvalidCastException.
            foreach ( TabPage tab in oTabPane.Controls )
            {
                // set the applet Id for each iteam (which is the container pages here)
                tab.AppletId = ((Context)VContext).InstanceId;
                // Each tab's Method names the rule that fills it; only the Rule_swpLocation tab
                // gets its content loaded here, and the other tabs only receive the applet ID.
                string method = tab.Method;
                switch(method)
                {
                    case "Rule_swpLocation":
                        // res is overwritten for each matching tab, so only the last match's
                        // result is kept before the overload's result is added.
                        res = tab.LoadContent(PagePath + "/WaterWell/WELLViewer_Location.ascx");
                        break;
                }
            }

        }
        IWaterWell WaterWell = (IWaterWell) CompList.GetByID(m_ASSET);
        if (WaterWell != null)
        {
            // Passes the loaded asset key and 40 to another InitialLoad overload; if the component
            // is missing, this step is skipped.
            res += InitialLoad(WaterWell.AssetKey, 40);
        }

        return res;
    }//-----------------------------------------------------------------------------

    protected override Result InitialLoad(string id)
    {
        Result res = Result.Success;

        // Fills six unit drop-downs, five with LENGTH units and one with TIME, before the base
        // load for the given id; each Result is combined with +=.
        res += LoadUOMDropDownBox("ddbWellDepthUOM", "LENGTH");
					
        res += LoadUOMDropDownBox("ddbCasingDepth", "LENGTH");
        res += LoadUOMDropDownBox("ddbCasingDiameter", "LENGTH");
        res += LoadUOMDropDownBox("ddbStdWaterLevel", "LENGTH");
        res += LoadUOMDropDownBox("ddbPumpingTimeUOM", "TIME");
        res += LoadUOMDropDownBox("ddbDrawdownUOM", "LENGTH");
        res += base.InitialLoad(id);

        return res;
    }


    #region RULES
    #region SAVE

    public override Result DefaultUpdateRule()
    {
        Result res = Result.Success;

        IWaterWell WaterWell = (IWaterWell)CompList.GetByID(m_ASSET);

        if (WaterWell != null)
        {
            
            // A duplicate unit ID stops the save: the message is placed on EBUnitID and
            // base.DefaultUpdateRule is not called.
            if (this.IsDuplicateID(WaterWell))
            {
                res = Result.Success;
                string errorMessage = "IDExists";
                res += LoadLocalString(ref errorMessage, "IDExists");
                SetValidationMessage("EBUnitID", errorMessage);
            }
            else if (res.IsSuccess)
            {
                res = base.DefaultUpdateRule();
            }
        }

        return res;
    }
    #endregion


    #region SWP
    /// <summary>
    /// Rule_SWPs the water well location.
    /// </summary>
    /// <param name="keys">The keys.</param>
    /// <returns>Result.</returns>
    public Result Rule_swpLocation(params object[] keys)
    {
        Result res = Result.Success;

        // keys must hold at least one element and keys[0] must be a string, otherwise the indexing
        // or the cast throws; VContext.SourceID must also be a string.
        res = base.FillTab((string)VContext.SourceID, (string)keys[0], PagePath+"/WaterWell/WELLViewer_Location.ascx");
        return res;
    }//-----------------------------------------------------------------------------

    /// <summary>
    /// Rule_SWPs the water well structural.
    /// </summary>
    /// <param name="keys">The keys.</param>
    /// <returns>Result.</returns>
    public Result Rule_swpStructural(params object[] keys)
    {
        Result res = Result.Success;

        res = base.FillTab((string)VContext.SourceID, (string)keys[0], PagePath+"/WaterWell/WELLViewer_Structural.ascx");
        return res;
    }

    /// <summary>
    /// Rule_SWPs the associated.
    /// </summary>
    /// <param name="keys">The keys.</param>
    /// <returns>Result.</returns>
    public Result Rule_swpAssociated(params object[] keys)
    {
        Result res = Result.Success;

        res = base.FillTab((string)VContext.SourceID, (string)keys[0],  PagePath + "/WaterWell/WELLViewer_Associated.ascx");
        // The associated tab also loads the safety message collection after its content, and both
        // results are combined.
        res += LoadSafetyMessageCollection();
        return res;
    }//-----------------------------------------------------------------------------

    public Result Rule_swpAttach(params object[] keys)
    {
        Result res = Result.Success;
        res = base.FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLViewer_Attachment.ascx");
        return res;
    }

    public Result Rule_swpComments(params object[] keys)
    {
        Result res = Result.Success;
        res = base.FillTab((string)VContext.SourceID, (string)keys[0], PagePath + "/WaterWell/WELLViewer_Comments.ascx");
        return res;
    }
    #endregion SwP
    #endregion
}
}
