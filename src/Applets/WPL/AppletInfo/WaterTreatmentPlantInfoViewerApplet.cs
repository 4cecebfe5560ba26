/*
 * Info viewer applet for an existing water treatment plant. SetDefaultValues registers a
 * WaterTreatmentPlant component for the current user under "WaterTreatmentPlant". InitView loads
 * that component by key and opens the viewer page, and InitialLoad then loads the location tab and
 * the base data for the asset. DefaultUpdateRule stops an update whose ID duplicates another
 * asset. DeleteGridData removes a link component both from the grid collection and from storage.
 * Each Rule_swp method fills one viewer tab with its own user control.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WaterTreatmentPlantInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
	{
        private const string m_ASSET = "WaterTreatmentPlant";

        #region Properties
        /// <summary>
        /// These overrides give the base viewer the full type names of the applets it can launch
        /// and the path of this viewer's page.
        /// </summary>
        override protected string m_APP_CREATESERVINSP
        {
            get { return "Welririx.AssetManagement.Water.WPLCreateServiceInspApplet"; }
        }

        override protected string m_APP_CREATECOMPINSP
        {
            get { return "Welririx.AssetManagement.Water.WPLCreateComponentInspectionApplet"; }
        }

        override protected string m_APP_CREATEASSET
        {
            get { return "Welririx.AssetManagement.Water.WaterTreatmentPlantApplet"; }
        }

        override protected string m_PAGE_INFOVIEWER
        {
            get { return PagePath + "/WaterTreatmentPlant/WaterTreatmentPlantInfoViewer.aspx"; }
        }

        #endregion

        protected override Result SetDefaultValues()
        {
            Result lResult = Result.Success;
            // If the exception is thrown before the base call returns, Success is returned.
            try
            {
                lResult = base.SetDefaultValues();
                // The component is registered whatever the base result was.
                CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterTreatmentPlant", Context.CurrentUser), m_ASSET);
            }
            catch (Exception e)
            {
                OpenErrorBox(e);
            }

            return lResult;
        }
        public override Result InitView(object objKey)
        {

            Result lResult = Result.Success;
            try
            {
                InitInfoViewer(objKey, m_ASSET);

                // The key is converted to int and set as AssetKey, and LoadByKey fills the
                // registered component. The page opens at the applet's Width and Height only if
                // the load succeeded; otherwise a fixed message is shown and the failed result is
                // returned.
                int key = Welririx.Core.Converter.CastToInt(objKey);

                IWaterTreatmentPlant component = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);
                component.AssetKey = key;
                lResult = component.LoadByKey();
                if (lResult.IsSuccess)
                {
                    lResult = OpenWindow(PagePath + "/WaterTreatmentPlant/WaterTreatmentPlantInfoViewer.aspx", Width, Height);
                }
                else
                {
                    OpenMessageBox("Could not open InfoViewer: failed to load water TreatmentPlant.");
                }

            }
            catch (Exception e)
            {
                OpenErrorBox(e);
            }
            return lResult;
        }

        /// <summary>
        /// Loads the location tab content and the asset's initial data.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result lResult = Result.Success;
            // Every tab page in the TPViewer pane is tied to this applet instance. Only the page
            // whose Method is Rule_swpLocation gets its content here; the other tabs are left to
            // their matching Rule_swp methods.
            TabPane tmpViewerTabPane = (TabPane)this.FindControl("TPViewer");
            if (tmpViewerTabPane != null)
            {
                foreach (TabPage tpage in tmpViewerTabPane.Controls)
                {
                    tpage.AppletId = VContext.InstanceId;
                    switch (tpage.Method)
                    {

                        case "Rule_swpLocation":
                            lResult = tpage.LoadContent(PagePath + "/WaterTreatmentPlant/WPLViewer_Location.ascx");
                            break;
                    }
                }
            }
            IWaterTreatmentPlant component = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);



            // Base data is loaded for the component's AssetKey only when the component is
            // registered. The constant 99 is passed through unchanged, as in the create applet.
            if (component != null)
            {
                lResult += base.InitialLoad(component.AssetKey, 99);
            }
            return lResult;
        }

        /// <summary>
        /// Method used to Load key UOM lookups. This method is called by the default
        /// Info Viewer Page MOnikers.
        /// </summary>
        protected override Result InitialLoad(string id)
        {
            Result lResult = Result.Success;
            // The area unit-of-measure drop-down is filled before the base load for the given id,
            // and the two results are combined.
            lResult += LoadUOMDropDownBox("ddbAreaSizeUOM", "AREA");
            lResult += base.InitialLoad(id);
            return lResult;
        }


        public override Result DefaultUpdateRule()
        {
            Result lResult = Result.Success;

            IWaterTreatmentPlant component = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);
            if (component != null)
            {
                // On a duplicate ID the localized IDExists message is set on EBUnitID and the base
                // update is skipped. Otherwise lResult is still Success at the else branch, so the
                // base update always runs.
                if (IsDuplicateID(component))
                {
                    lResult = Result.Success;
                    String rs_Message = "IDExists";
                    lResult += LoadLocalString(ref rs_Message, "IDExists");
                    SetValidationMessage("EBUnitID", rs_Message);
                }
                else if (lResult.IsSuccess)
                {
                    lResult = base.DefaultUpdateRule();
                }
            }
            return lResult;
        }
        #region WPL specific grid methods

        /// <summary>
        /// Deletes the grid data.
        /// </summary>
        /// <returns></returns>
        public Result DeleteGridData()
        {
            Result pResult = Result.Success;
            bool blnAcceptEdits = true;
            GridState grdState = GetControlValue(VContext.SourceID) as GridState;

            if (grdState != null)
            {
                ComponentCollection pComponents = GetComponentProperty(grdState.Bind) as ComponentCollection;

                if (pComponents != null)
                {
                    // The in-memory removal matches the create applet's: only the first deleted
                    // key is used, compared with each component type code.
                    object pKey = grdState.DeletedKeys[0];

                    foreach (IComponent tmpIComponent in pComponents)
                    {
                        IWPLLinkComponent tmpComp = tmpIComponent as IWPLLinkComponent;

                        if (tmpComp.ComponentType.Code == pKey.ToString())
                        {
                            pResult = pComponents.Remove(tmpIComponent);

                            if (pResult.IsSuccess)
                            {
                                break;
                            }
                        }
                    }
                    if (pResult.IsSuccess)
                    {
                        // After removal, a new link component for the same asset and type code is
                        // loaded from storage, and its record is deleted only when the load found
                        // data. With no registered asset, the stored record is left as it is.
                        IWaterTreatmentPlant asset = (IWaterTreatmentPlant)CompList.GetByID(m_ASSET);

                        if (asset != null)
                        {
                            IWPLLinkComponent comp = (IWPLLinkComponent)NewComponent("Welririx.AssetManagement.Water.WPLLinkComponent", CurrentUser);
                            if (comp != null)
                            {
                                comp.Asset = asset.Asset;
                                comp.ComponentType.Code = pKey.ToString();

                                pResult = comp.Load();
                                if (pResult.IsSuccess && !pResult.IsNoDataFound)
                                {
                                    pResult = comp.DeleteLinkComponent();
                                }
                            }

                        }
                    }

                    // Edits are accepted only when both the removal and any stored delete
                    // succeeded.
                    if (pResult.IsSuccess)
                    {
                        if (blnAcceptEdits)
                        {
                            pResult = grdState.AcceptEdits();
                        }
                    }
                    if (pResult.IsSuccess)
                    {
                        grdState.Refresh(true);
                    }
                }
                else
                {
                    pResult = new Result(30136, ResultSeverity.Critical, "Could not find component collection " + grdState.Bind);
                }
            }
            else
            {
                pResult = new Result(30135, ResultSeverity.Critical, "Could not find grid " + VContext.SourceID);
            }
            return pResult;
        }
        #endregion
        #region Rules
        /// <summary>
        /// Fills the Location tab page.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result Rule_swpLocation(params object[] keys)
        {
            Result lResult = Result.Success;
            // keys[0] is cast to string and used as the tab identifier for FillTab. An empty key
            // array throws on the index, and a non-string first key fails the cast.
            lResult = FillTab(VContext.SourceID, (String)keys[0], PagePath + "/WaterTreatmentPlant/WPLViewer_Location.ascx");
            return lResult;

        }

        /// <summary>
        /// Fills the Associated tab page.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result Rule_swpAssociated(params object[] keys)
        {
            Result lResult = Result.Success;
            lResult = FillTab(VContext.SourceID, (String)keys[0], PagePath + "/WaterTreatmentPlant/WPLViewer_Associated.ascx");

            // The Associated tab also loads the safety message collection, and its result is added
            // to FillTab's.
            lResult += LoadSafetyMessageCollection();

            return lResult;
        }

        /// <summary>
        /// Fills the attachments tab page.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result Rule_swpAttach(params object[] keys)
        {
            Result lResult = Result.Success;
            // The Attachment and Comments tabs follow the same FillTab pattern, each with its own
            // control path.
            lResult = FillTab(VContext.SourceID, (String)keys[0], PagePath + "/WaterTreatmentPlant/WPLViewer_Attachment.ascx");
            return lResult;
        }

        /// <summary>
        /// Fills the comments tab page.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result Rule_swpComments(params object[] keys)
        {
            Result lResult = Result.Success;
            lResult = FillTab(VContext.SourceID, (String)keys[0], PagePath + "/WaterTreatmentPlant/WPLViewer_Comments.ascx");
            return lResult;
        }

        /// <summary>
        /// Fills the components tab page.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result Rule_swpComponents(params object[] keys)
        {
            Result lResult = Result.Success;
            // The Components tab loads the WPLViewer_Components control, which is where the
            // link-component grid handled by DeleteGridData sits.
            lResult = FillTab(VContext.SourceID, (String)keys[0], PagePath + "/WaterTreatmentPlant/WPLViewer_Components.ascx");
            return lResult;
        }
        

        #endregion
    }
}
