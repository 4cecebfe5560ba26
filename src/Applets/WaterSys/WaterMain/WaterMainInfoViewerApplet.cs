/*
 * Shows the info viewer for one water main: a water main component is registered in the component
 * list under a fixed key, loaded by asset key when the viewer opens, and then the viewer page is
 * opened. Tab rules fill each tab from a user control path, and some tabs also fill grids of
 * affected mains, shut-off valves, storage units, service connections, affected hydrants and
 * critical services. Each grid loader writes to the live grid control when one is found, and
 * otherwise to the stored grid state under the decorated grid name. The next and previous handlers
 * rerun the loaders whose grid state exists, and saving goes through DefaultUpdateRule, which
 * checks for a duplicate ID and for identical end points before calling the base update.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;
using Welririx.Security.SecurityServices;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using System;
using System.Data;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Summary description for WaterMainInfoViewerApplet.
    /// </summary>
    public class WaterMainInfoViewerApplet : AssetInfoViewerApplet
    {
        /// <summary>
        /// Key under which SetDefaultValues stores the water main component in CompList; InitView,
        /// InitialLoad and DefaultUpdateRule all fetch it with this same key, so changing it here
        /// changes every lookup at once.
        /// </summary>
        private const string m_ASSET = "WaterMain";

        /// <summary>
        /// Each of the three overrides below returns a fully qualified applet type name that the
        /// base viewer uses for its create actions; the strings must match the applet class names
        /// exactly, since they are plain text and not type references.
        /// </summary>
        protected override string m_APP_CREATESERVINSP
        {
            get { return "Welririx.AssetManagement.Water.WMNCreateServiceInspApplet"; }
        }
        protected override string m_APP_CREATECONDINSP
        {
            get { return "Welririx.AssetManagement.Water.WMNCreateConditionInspectionApplet"; }
        }
        protected override string m_APP_CREATEASSET
        {
            get { return "Welririx.AssetManagement.Water.WaterMainApplet"; }
        }
        /// <summary>
        /// This path is built the same way as the literal passed to OpenWindow in InitView, so a
        /// change to the page location has to be made in both places.
        /// </summary>
        protected override string m_PAGE_INFOVIEWER
        {
            get { return PagePath + "/WaterMain/WaterMainInfoViewer.aspx"; }
        }
        /// <summary>
        /// Registers the water main component after the base defaults are set up, so it is present
        /// in CompList before InitView or InitialLoad asks for it by m_ASSET.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            // The result of the base setup is what gets returned; adding the component does not
            // change r, and an exception at either step is shown in an error box and the current r
            // is returned.
            Result r = Result.Success;
            try
            {
                //do not chage the ordering, just to make sure that grid gdAttach data set exists before Location loads the LocationID(s)
                r = base.SetDefaultValues();
                // The component is created for the current user and stored under m_ASSET; later
                // methods cast it back to IWaterMain, so the type name must name a class that
                // implements that interface.
                CompList.Add(NewComponent(
                    "Welririx.AssetManagement.Water.WaterMain"
                    , Context.CurrentUser
                    ), m_ASSET);
            }
            catch (Exception e) { OpenErrorBox(e); }

            return r;
        }
        /// <summary>
        /// Opens the viewer for one asset key: the base info viewer is set up first, then the water
        /// main registered in SetDefaultValues is given the key and loaded, and only a successful
        /// load opens the page.
        /// </summary>
        public override Result InitView(object objKey)
        {
            // Starts as success, so if an exception is thrown before any assignment the method
            // still returns success after showing the error box.
            Result r = Result.Success;
            try
            {
                //first thing open a infoviewer window. This makes sure that when the user cannot view the object. he gets a warning
                //and no success pane is shown
                InitInfoViewer(objKey, m_ASSET);
                //if this was succesful. we can load the movue
                int assetkey = Converter.CastToInt(objKey);
                // Relies on SetDefaultValues having run first; if nothing is registered under
                // m_ASSET, the property set on the next line throws, and the catch below shows it
                // in an error box.
                IWaterMain obj = (IWaterMain)CompList.GetByID(m_ASSET);
                obj.AssetKey = assetkey;
                // A failed load leaves r as the load result, so the caller sees the failure as
                // well as the message box below.
                r = obj.LoadByKey();
                if (r.IsSuccess)
                {
                    //finally open this window
                    r = OpenWindow(PagePath + "/WaterMain/WaterMainInfoViewer.aspx", Width, Height);
                }
                else
                {
                    // Shown only when LoadByKey does not succeed; the viewer window is not opened
                    // in that case.
                    OpenMessageBox("Could not open InfoViewer: failed to load Water Main.");
                }
            }
            catch (Exception e) { OpenErrorBox(e); }

            return r;
        }
        /// <summary>
        /// Prepares the tab pane and then runs the base initial load for the loaded water main.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result r = Result.Success;
            //load the tabs with the applets, but do not initialize them yet, only necessary for MEA implementations
            TabPane tpViewer = (TabPane)FindControl("TPViewer");
            if (tpViewer != null)
            {
                // Every tab page is tagged with this viewer's instance id, even tabs whose content
                // is not loaded here.
                foreach (TabPage tabPage in tpViewer.Controls)
                {
                    tabPage.AppletId = VContext.InstanceId;
                    // Tabs without a Method name are left as they are; their content is filled
                    // later by the matching Rule_ method when the tab is used.
                    if (tabPage.Method != null)
                    {
                        switch (tabPage.Method)
                        {
                            // Only the location tab has its user control loaded in advance; any
                            // other Method value falls through the switch without action.
                            case ("Rule_swpLocation"):
                                r = tabPage.LoadContent(PagePath + "/WaterMain/WMNViewer_Location.ascx");
                                break;
                        }
                    }
                }
            }

            // The same component that InitView loaded, so its AssetKey is the key of the water
            // main on screen.
            IWaterMain obj = (IWaterMain)CompList.GetByID(m_ASSET);
            // When no component is registered, the base load is skipped and the result of the tab
            // setup is returned on its own.
            if (obj != null)
            {
                // Passes the loaded asset key and a fixed code to the base load and folds its
                // result into r with the += operator.
                r += base.InitialLoad(obj.AssetKey, 41);
            }
            return r;
        }

        /// <summary>
        /// Fills the unit-of-measure drop-downs before running the base load for the given id.
        /// </summary>
        protected override Result InitialLoad(string id)
        {
            Result r = Result.Success;
            // Each call fills one drop-down by control name with the LENGTH unit group; the five
            // results are combined into r with +=, and the base load still runs whatever they
            // return.
            r += LoadUOMDropDownBox("ddbDiameterUOM", "LENGTH");
            r += LoadUOMDropDownBox("ddbLengthUOM", "LENGTH");
            r += LoadUOMDropDownBox("ddbDepthUOM", "LENGTH");
            r += LoadUOMDropDownBox("ddbJointLengthUOM", "LENGTH");
            r += LoadUOMDropDownBox("ddbFrostDepthUOM", "LENGTH");

            r += base.InitialLoad(id);
            return r;
        }

        /// <summary>
        /// After the base handler moves the viewer on, reloads every relationship grid whose grid
        /// state is present, so the grids show the links of the asset now in view.
        /// </summary>
        public override Result InfoNextButtonClicked(object val, bool windowClosed)
        {
            Result r = Result.Success;

            // The base result replaces the initial success value; if it is not a success, none of
            // the grids below are reloaded.
            r = base.InfoNextButtonClicked(val, windowClosed);

            // A null decorated name means the grid is not on this page, and that grid is skipped.
            string gName = GetDecoratedName("gdAffectedWaterMains");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                // Each grid is reloaded only while r is still a success, so a failed reload stops
                // every grid after it. For example, if the shut-off valve reload fails, the
                // storage unit, service connection, hydrant and critical service grids are left as
                // they were.
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadAffectedWaterMainsGrid();
                }
            }
            gName = GetDecoratedName("gdShutOffValve");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadWaterMainShutOffValveGrid();
                }
            }
            gName = GetDecoratedName("gdStorageUnit");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadWaterMainStorageUnitGrid();
                }
            }
            // The three SQL-based loaders are called in this same order of checks as in the
            // previous-button handler.
            gName = GetDecoratedName("gdServiceConnections");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadServiceConnectionsGrid();
                }
            }
            gName = GetDecoratedName("gdAffectedHydrants");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadAffectedHydrantsGrid();
                }
            }
            gName = GetDecoratedName("gdCriticalServices");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadAffectedCriticalServicesGrid();
                }
            }

            return r;
        }

        /// <summary>
        /// Mirror of InfoNextButtonClicked for the previous button: after the base handler runs,
        /// the same six grids are reloaded in the same order, under the same rule that each one
        /// needs grid state and a successful result so far.
        /// </summary>
        public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
        {
            Result r = Result.Success;

            // As in the next-button handler, a failed base move leaves every grid unchanged.
            r = base.InfoPreviousButtonClicked(val, windowClosed);

            string gName = GetDecoratedName("gdAffectedWaterMains");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadAffectedWaterMainsGrid();
                }
            }
            gName = GetDecoratedName("gdShutOffValve");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadWaterMainShutOffValveGrid();
                }
            }
            gName = GetDecoratedName("gdStorageUnit");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += OnLoadWaterMainStorageUnitGrid();
                }
            }
            gName = GetDecoratedName("gdServiceConnections");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadServiceConnectionsGrid();
                }
            }
            gName = GetDecoratedName("gdAffectedHydrants");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadAffectedHydrantsGrid();
                }
            }
            gName = GetDecoratedName("gdCriticalServices");
            if (gName != null)
            {
                GridState gs = (GridState)this.GetControlValue(gName);
                if ((gs != null) && (r.IsSuccess))
                {
                    r += LoadAffectedCriticalServicesGrid();
                }
            }

            return r;
        }

        /// <summary>
        /// Validates the page, the child applets and the water main's end points before handing the
        /// save to the base update rule; any failed check returns without saving.
        /// </summary>
        public override Result DefaultUpdateRule()
        {
            // If page validation fails, the method returns this initial success value without
            // updating anything.
            Result r = Result.Success;

            //validate the controls on the infoviewer
            if (ValidatePageControls())
            {
                //Validate Child Applets
                r = ValidateChildApplets();
                // The save goes ahead only when the child applets return a success whose severity
                // is Information; any other severity returns the child result without saving.
                if (r.IsSuccess && r.Severity == ResultSeverity.Information)
                {
                    // If no water main is registered under m_ASSET, the child validation result is
                    // returned and nothing is saved.
                    IWaterMain waterMain = (IWaterMain)CompList.GetByID(m_ASSET);
                    if (waterMain != null)
                    {
                        //since we do a delayed update of the management areas we need to fill in the manual values and the
                        //collection is filled.
                        waterMain.UnitIDType = waterMain.UnitIDAsset.AssetType;
                        // Assigning a property to itself calls its setter again; this happens
                        // after the type has been set on the line above.
                        waterMain.UnitIDAsset = waterMain.UnitIDAsset;

                        // The second end point gets the same type copy and setter reassignment as
                        // the first.
                        waterMain.UnitID2Type = waterMain.UnitID2Asset.AssetType;
                        waterMain.UnitID2Asset = waterMain.UnitID2Asset;

                        //check for a duplicate asset id
                        if (IsDuplicateID(waterMain))
                        {
                            // let the user know that the ID already exists.
                            r = Result.Success;
                            string keyIDExists = "IDExists";
                            // The key string is passed by reference and replaced with the
                            // localized text, so the message box shows that text rather than the
                            // key.
                            r += LoadLocalString(ref keyIDExists, "IDExists");
                            OpenMessageBox(keyIDExists);
                        }
                        else
                        {
                            // The IDs are compared first and the asset keys second, so both must
                            // match before the save is blocked. For example, end points with the
                            // same ID but keys 12 and 15 pass the check, while the same ID with
                            // key 12 at both ends is refused.
                            if (waterMain.UnitIDAsset.ID.Equals(waterMain.UnitID2Asset.ID))
                            {
                                if (waterMain.UnitIDAsset.AssetKey.Equals(waterMain.UnitID2Asset.AssetKey))
                                {
                                    r = Result.Success;
                                    string keyInvalidEnds = "ToFromSameEndpoints";
                                    r += LoadLocalString(ref keyInvalidEnds, "ToFromSameEndpoints");
                                    OpenMessageBox(keyInvalidEnds);
                                    // Returns here so that the base update is never reached for a
                                    // main whose two end points are the same asset.
                                    return r;
                                }
                            }
                            // This is the child validation result, which was already a success to
                            // get this far, so the base update runs whenever both checks pass.
                            if (r.IsSuccess)
                            {
                                //call the base function at the end
                                r = base.DefaultUpdateRule();
                            }
                        }
                    }
                }
            }
            return r;
        }
        #region tab rule Methods
        /// <summary>
        /// Each tab rule receives the tab argument in keys[0], which must be present and castable
        /// to string; FillTab then loads the named user control into the tab raised as
        /// VContext.SourceID.
        /// </summary>
        public Result Rule_swpLocation(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_Location.ascx");
            return r;
        }
        public Result Rule_swpStructural(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_Structural.ascx");
            return r;
        }
        /// <summary>
        /// As well as filling the tab, the associated tab loads the safety message collection; that
        /// result is combined with += and so is added even when FillTab fails.
        /// </summary>
        public Result Rule_swpAssociated(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_Associated.ascx");
            r += LoadSafetyMessageCollection();
            return r;
        }
        public Result Rule_swpAttach(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_Attachment.ascx");
            return r;
        }
        public Result Rule_swpComments(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_Comments.ascx");
            return r;
        }
        /// <summary>
        /// The grid is filled only if the tab content loaded, and its result replaces the FillTab
        /// result, since the grid control exists only once the user control is in place.
        /// </summary>
        public Result Rule_swpAffectedWaterMains(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_AffectedWaterMains.ascx");
            if (r.IsSuccess)
            {
                r = OnLoadAffectedWaterMainsGrid();
            }
            return r;
        }
        /// <summary>
        /// Same pattern as the affected mains tab: the shut-off valve grid loads only after a
        /// successful FillTab, and its result replaces r.
        /// </summary>
        public Result Rule_swpShutOffValves(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_ShutOffValve.ascx");
            if (r.IsSuccess)
            {
                r = OnLoadWaterMainShutOffValveGrid();
            }
            return r;
        }
        /// <summary>
        /// Unlike the collection-based tabs, this grid loader runs whatever FillTab returned, and
        /// the two results are combined with +=.
        /// </summary>
        public Result Rule_swpAffectedCriticalServices(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_AffectedCriticalServices.ascx");

            r += LoadAffectedCriticalServicesGrid();

            return r;
        }
        /// <summary>
        /// The storage unit grid loads only after a successful FillTab, as with the shut-off valve
        /// tab.
        /// </summary>
        public Result Rule_swpStorageUnits(params object[] keys)
        {
            Result r = Result.Success;
            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_StorageUnit.ascx");
            if (r.IsSuccess)
            {
                r = OnLoadWaterMainStorageUnitGrid();
            }
            return r;
        }
        /// <summary>
        /// The service connection loader runs even when FillTab fails; that loader clears any
        /// stored grid state first, so the grid is emptied before it is filled.
        /// </summary>
        public Result Rule_swpServiceConnections(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_ServiceConnections.ascx");

            r += LoadServiceConnectionsGrid();

            return r;
        }
        /// <summary>
        /// Same as the service connection tab: the hydrant loader always runs, and its result is
        /// added to the FillTab result.
        /// </summary>
        public Result Rule_swpAffectedHydrants(params object[] keys)
        {
            Result r = Result.Success;

            r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/WaterMain/WMNViewer_AffectedHydrants.ascx");

            r += LoadAffectedHydrantsGrid();

            return r;
        }
        #endregion

        #region Affected Water Mains
        /// <summary>
        /// Fills the affected water mains grid from a collection loaded for the current main. When
        /// the grid control is on the page, rows are added to it directly; otherwise the stored
        /// grid state is cleared and filled instead.
        /// </summary>
        protected Result OnLoadAffectedWaterMainsGrid()
        {
            Result r = Result.Success;

            // A new collection is created on every call, so each reload reads the links again
            // instead of reusing earlier data.
            IWaterMainAffectedCollection affectedWaterMains = (IWaterMainAffectedCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainAffectedCollection");

            if (affectedWaterMains != null)
            {
                Grid affectedWaterMainGrid = (Grid)FindControl("gdAffectedWaterMains");
                string row;
                if (affectedWaterMainGrid != null)
                {
                    // The collection is filtered on the current asset as the affecting main, and
                    // each loaded entry names one affected main.
                    affectedWaterMains.AffectingWaterMain = m_AssetKey;

                    r += affectedWaterMains.Load();

                    // With an empty collection no rows are added to the live grid.
                    if (affectedWaterMains.Count > 0)
                    {
                        foreach (IWaterMainAffected affectedData in affectedWaterMains)
                        {
                            string address = "";
                            row = "";
                            // The affected main's asset key is the row key, so the delete handler
                            // later gets these same keys back in DeletedKeys.
                            row = affectedWaterMainGrid.AddRow(affectedData.AffectedWaterMain.AssetKey);
                            // AddRow can return null or an empty string, and then the row's cells
                            // are not set.
                            if (row != null && row.Length > 0)
                            {
                                r = affectedWaterMainGrid.SetCellData(row, "gcFromType", affectedData.AffectedWaterMain.UnitIDType.Description);
                                r = affectedWaterMainGrid.SetCellData(row, "gcFromID", affectedData.AffectedWaterMain.UnitIDAsset.ID);
                                r = affectedWaterMainGrid.SetCellData(row, "gcToType", affectedData.AffectedWaterMain.UnitID2Type.Description);
                                r = affectedWaterMainGrid.SetCellData(row, "gcToID", affectedData.AffectedWaterMain.UnitID2Asset.ID);
                                r = affectedWaterMainGrid.SetCellData(row, "gcParLineNo", affectedData.AffectedWaterMain.ParallelLineNumber);
                                r = affectedWaterMainGrid.SetCellData(row, "gcDescription", affectedData.AffectedWaterMain.UnitDesc);
                                r = affectedWaterMainGrid.SetCellData(row, "gcExpired", affectedData.AffectedWaterMain.ExpireDate);
                                address = "";
                                // The address text starts empty for each row, and the qualifier
                                // cell is written only when the address produces some text, so a
                                // main with no address leaves that cell blank.
                                r = affectedData.AffectedWaterMain.Address.AsString(ref address);
                                if (address != "") r = affectedWaterMainGrid.SetCellData(row, "gcQualifier", address);
                                // The asset key is also stored as a cell value alongside the row
                                // key.
                                r = affectedWaterMainGrid.SetCellData(row, "gcAssetsKey", affectedData.AffectedWaterMain.AssetKey);
                            }
                        }
                    }
                }
                else
                {
                    string name = GetDecoratedName("gdAffectedWaterMains");
                    if (name != null)
                    {
                        // Without a live grid control the stored grid state is used; if there is
                        // none either, nothing is loaded and success is returned.
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            // Existing rows are cleared first so that a reload after an add or
                            // delete does not keep rows for links that have been removed.
                            gs.ClearData();
                            // This path also sets the asset type and key on the collection before
                            // the same AffectingWaterMain filter used in the live path.
                            affectedWaterMains.SetProperty(m_AssetType, m_AssetKey);

                            affectedWaterMains.AffectingWaterMain = m_AssetKey;
                            r += affectedWaterMains.Load();

                            if (affectedWaterMains.Count > 0)
                            {
                                foreach (IWaterMainAffected affectedData in affectedWaterMains)
                                {
                                    string address = "";
                                    row = "";
                                    // Rows, row keys and cells match the live grid branch exactly,
                                    // so both paths produce the same columns.
                                    row = gs.AddRow(affectedData.AffectedWaterMain.AssetKey);
                                    if (row != null && row.Length > 0)
                                    {
                                        r = gs.SetCellData(row, "gcFromType", affectedData.AffectedWaterMain.UnitIDType.Description);
                                        r = gs.SetCellData(row, "gcFromID", affectedData.AffectedWaterMain.UnitIDAsset.ID);
                                        r = gs.SetCellData(row, "gcToType", affectedData.AffectedWaterMain.UnitID2Type.Description);
                                        r = gs.SetCellData(row, "gcToID", affectedData.AffectedWaterMain.UnitID2Asset.ID);
                                        r = gs.SetCellData(row, "gcParLineNo", affectedData.AffectedWaterMain.ParallelLineNumber);
                                        r = gs.SetCellData(row, "gcDescription", affectedData.AffectedWaterMain.UnitDesc);
                                        r = gs.SetCellData(row, "gcExpired", affectedData.AffectedWaterMain.ExpireDate);
                                        address = "";
                                        r = affectedData.AffectedWaterMain.Address.AsString(ref address);
                                        if (address != "") r = gs.SetCellData(row, "gcQualifier", address);
                                        r = gs.SetCellData(row, "gcAssetsKey", affectedData.AffectedWaterMain.AssetKey);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Opens the affected mains popup applet with the current asset key as its only parameter,
        /// and registers OnAffectedWaterMainsPopupClose to run when it closes.
        /// </summary>
        public Result OnAffectedWaterMainsAdd()
        {
            string appletName = "Welririx.AssetManagement.Water.AffectedWaterMainsPopupApplet";
            EventDelegate del = new EventDelegate(OnAffectedWaterMainsPopupClose);
            Object[] parameters = { m_AssetKey };
            return CallChildApplet(appletName, del, parameters);
        }

        /// <summary>
        /// The popup's return values are not read; the grid is simply reloaded from storage so that
        /// any links added in the popup appear.
        /// </summary>
        public Result OnAffectedWaterMainsPopupClose(params object[] key)
        {
            Result r = Result.Success;
            r = OnLoadAffectedWaterMainsGrid();
            return r;
        }

        /// <summary>
        /// Deletes one affected-main link for each key the user removed from the grid that raised
        /// the event, then reloads that grid.
        /// </summary>
        public Result OnAffectedWaterMainsDel()
        {
            Result r = Result.Success;
            Object obj = GetControlValue(VContext.SourceID);
            // If the source control's value is not grid state, nothing is deleted, but the grid is
            // still reloaded below.
            if (obj is GridState)
            {
                GridState gs = (GridState)obj;
                System.Collections.ArrayList deletedKeys = gs.DeletedKeys;

                // One link component is reused for every deleted key; its affecting main is fixed
                // to the current asset and only the affected key changes inside the loop.
                IWaterMainAffected affectedMain = (IWaterMainAffected)NewComponent("Welririx.AssetManagement.Water.WaterMainAffected");
                affectedMain.AffectingWaterMain.AssetKey = m_AssetKey;

                if (deletedKeys.Count > 0)
                {
                    // Each entry in DeletedKeys is cast to int by the foreach, so the grid must
                    // hold integer row keys, as the loader adds them.
                    foreach (int i in deletedKeys)
                    {
                        // A row whose key is the current main itself is refused with a localized
                        // message, and nothing is deleted for that key.
                        if (i == m_AssetKey)
                        {
                            //user cannot mannualy remove the main in CreateApplet, use main category instead
                            string keyRemoveMain = "CannotRemoveMain";
                            r += LoadLocalString(ref keyRemoveMain, keyRemoveMain);
                            OpenMessageBox(keyRemoveMain);

                        }
                        else
                        {
                            affectedMain.AffectedWaterMain.AssetKey = i;
                            // Each delete runs in its own transaction; it is committed if r is
                            // still a success and rolled back otherwise.
                            r += affectedMain.BeginTransaction();
                            r += affectedMain.Delete();
                            //check to see if outcome of delete was successful
                            if (r.IsSuccess)
                            {
                                r += affectedMain.CommitTransaction();
                            }
                            else
                            {
                                r += affectedMain.RollBackTransaction();
                            }
                        }
                    }

                }
            }
            // The reload result replaces every result gathered in the loop, so the method returns
            // the outcome of the reload.
            r = OnLoadAffectedWaterMainsGrid();
            return r;
        }
        #endregion
        #region water main shut off valve
        /// <summary>
        /// Fills the shut-off valve grid from a collection filtered on the current water main, with
        /// a live grid path and a stored grid state path that add the same rows.
        /// </summary>
        protected Result OnLoadWaterMainShutOffValveGrid()
        {
            Result r = Result.Success;
            IWaterMainShutOffValveCollection valveMain = (IWaterMainShutOffValveCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainShutOffValveCollection");
            if (valveMain != null)
            {
                Grid gridShutOffValve = (Grid)FindControl("gdShutOffValve");
                string row;
                if (gridShutOffValve != null)
                {
                    // The collection is filtered by this water main's key, and each entry holds
                    // one valve linked to it.
                    valveMain.WaterMain = m_AssetKey;
                    r += valveMain.Load();

                    if (valveMain.Count > 0)
                    {
                        foreach (IWaterMainShutOffValve data in valveMain)
                        {
                            string address = "";
                            row = "";
                            // The valve's asset key is the row key, which is what
                            // OnWaterMainShutOffValveDel reads back from DeletedKeys.
                            row = gridShutOffValve.AddRow(data.Valve.AssetKey);
                            if (row != null && row.Length > 0)
                            {
                                r = gridShutOffValve.SetCellData(row, "gcFromID", data.Valve);
                                r = gridShutOffValve.SetCellData(row, "gcDescription", data.Valve.UnitDesc);
                                r = gridShutOffValve.SetCellData(row, "gcExpired", data.Valve.ExpireDate);
                                //Write address qual to the grid if it exists
                                address = "";
                                // The qualifier cell is written only when the valve's address
                                // produces non-empty text.
                                r = data.Valve.Address.AsString(ref address);
                                if (address != "") r = gridShutOffValve.SetCellData(row, "gcQualifier", address);
                                r = gridShutOffValve.SetCellData(row, "gcAssetsKey", data.Valve.AssetKey);
                            }
                        }
                    }
                }
                else
                {
                    string name = GetDecoratedName("gdShutOffValve");
                    if (name != null)
                    {
                        // The fallback clears the stored state, sets the asset type and key on the
                        // collection, and then loads and adds rows as in the live path.
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            gs.ClearData();
                            valveMain.SetProperty(m_AssetType, m_AssetKey);

                            valveMain.WaterMain = m_AssetKey;
                            r += valveMain.Load();

                            if (valveMain.Count > 0)
                            {
                                foreach (IWaterMainShutOffValve data in valveMain)
                                {
                                    string address = "";
                                    row = "";
                                    row = gs.AddRow(data.Valve.AssetKey);
                                    if (row != null && row.Length > 0)
                                    {
                                        r = gs.SetCellData(row, "gcFromID", data.Valve);
                                        r = gs.SetCellData(row, "gcDescription", data.Valve.UnitDesc);
                                        r = gs.SetCellData(row, "gcExpired", data.Valve.ExpireDate);
                                        address = "";
                                        r = data.Valve.Address.AsString(ref address);
                                        if (address != "") r = gs.SetCellData(row, "gcQualifier", address);
                                        r = gs.SetCellData(row, "gcAssetsKey", data.Valve.AssetKey);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Opens the shut-off valve popup with the current asset key and reloads the valve grid
        /// through OnWaterMainShutOffValvePopupClose when it closes.
        /// </summary>
        public Result OnWaterMainShutOffValveAdd()
        {
            string appletName = "Welririx.AssetManagement.Water.WaterMainShutOffValvePopupApplet";
            EventDelegate del = new EventDelegate(OnWaterMainShutOffValvePopupClose);
            Object[] parameters = { m_AssetKey };
            return CallChildApplet(appletName, del, parameters);
        }

        public Result OnWaterMainShutOffValvePopupClose(params object[] key)
        {
            Result r = Result.Success;
            r = OnLoadWaterMainShutOffValveGrid();
            return r;
        }

        /// <summary>
        /// Deletes the link between this water main and each valve key removed from the source
        /// grid, committing or rolling back each delete in its own transaction.
        /// </summary>
        public Result OnWaterMainShutOffValveDel()
        {
            Result r = Result.Success;
            Object obj = GetControlValue(VContext.SourceID);
            if (obj is GridState)
            {
                GridState gs = (GridState)obj;
                System.Collections.ArrayList deletedKeys = gs.DeletedKeys;

                // The link component is created once; its water main key stays fixed and the valve
                // key is set for each deleted row.
                IWaterMainShutOffValve valveMain = (IWaterMainShutOffValve)NewComponent(
                    "Welririx.AssetManagement.Water.WaterMainShutOffValve");
                valveMain.WaterMain.AssetKey = m_AssetKey;

                if (deletedKeys.Count > 0)
                {
                    // DeletedKeys entries are cast to int, matching the valve asset keys the
                    // loader used as row keys.
                    foreach (int i in deletedKeys)
                    {
                        valveMain.Valve.AssetKey = i;
                        // The commit-or-rollback choice below depends on r, which holds the
                        // results of every delete so far.
                        r += valveMain.BeginTransaction();
                        r += valveMain.Delete();
                        //check to see if outcome of delete was successful
                        if (r.IsSuccess)
                        {
                            r += valveMain.CommitTransaction();
                        }
                        else
                        {
                            r += valveMain.RollBackTransaction();
                        }
                    }
                }
            }
            return r;
        }
        #endregion
        #region WaterMain Storage Unit
        /// <summary>
        /// Fills the storage unit grid for the current water main, using the live grid control when
        /// it is found and the stored grid state otherwise.
        /// </summary>
        protected Result OnLoadWaterMainStorageUnitGrid()
        {
            Result r = Result.Success;
            IMainStorageUnitCollection storageunit = (IMainStorageUnitCollection)NewComponent("Welririx.AssetManagement.Water.MainStorageUnitCollection");
            if (storageunit != null)
            {
                Grid gridStorageUnit = (Grid)FindControl("gdStorageUnit");
                string row;
                if (gridStorageUnit != null)
                {
                    // The collection is filtered on this water main, and each entry names one
                    // storage unit linked to it.
                    storageunit.WaterMain = m_AssetKey;
                    r += storageunit.Load();

                    if (storageunit.Count > 0)
                    {
                        foreach (IMainStorageUnit data in storageunit)
                        {
                            string address = "";
                            row = "";
                            // The storage unit's asset key is the row key, and its detail ID is
                            // the value shown in the ID column.
                            row = gridStorageUnit.AddRow(data.StorageUnit.AssetKey);
                            if (row != null && row.Length > 0)
                            {
                                r = gridStorageUnit.SetCellData(row, "gcFromID", data.StorageUnit.Detail.ID);
                                r = gridStorageUnit.SetCellData(row, "gcDescription", data.StorageUnit.UnitDesc);
                                r = gridStorageUnit.SetCellData(row, "gcExpired", data.StorageUnit.ExpireDate);
                                //Write address qual to the grid if it exists
                                address = "";
                                // The address qualifier is written only when the storage unit's
                                // address gives non-empty text.
                                r = data.StorageUnit.Address.AsString(ref address);
                                if (address != "") r = gridStorageUnit.SetCellData(row, "gcQualifier", address);
                                r = gridStorageUnit.SetCellData(row, "gcAssetsKey", data.StorageUnit.AssetKey);
                            }
                        }
                    }
                }
                else
                {
                    string name = GetDecoratedName("gdStorageUnit");
                    if (name != null)
                    {
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            // The stored grid is cleared and the collection gets the asset type
                            // and key before loading, as in the other collection-based loaders.
                            gs.ClearData();
                            storageunit.SetProperty(m_AssetType, m_AssetKey);

                            storageunit.WaterMain = m_AssetKey;
                            r += storageunit.Load();

                            if (storageunit.Count > 0)
                            {
                                foreach (IMainStorageUnit data in storageunit)
                                {
                                    string address = "";
                                    row = "";
                                    row = gs.AddRow(data.StorageUnit.AssetKey);
                                    if (row != null && row.Length > 0)
                                    {
                                        r = gs.SetCellData(row, "gcFromID", data.StorageUnit.Detail.ID);
                                        r = gs.SetCellData(row, "gcDescription", data.StorageUnit.UnitDesc);
                                        r = gs.SetCellData(row, "gcExpired", data.StorageUnit.ExpireDate);
                                        address = "";
                                        r = data.StorageUnit.Address.AsString(ref address);
                                        if (address != "") r = gs.SetCellData(row, "gcQualifier", address);
                                        r = gs.SetCellData(row, "gcAssetsKey", data.StorageUnit.AssetKey);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Opens the storage unit popup with the current asset key and reloads the grid through
        /// OnWaterMainStorageUnitPopupClose when it closes.
        /// </summary>
        public Result OnWaterMainStorageUnitAdd()
        {
            string appletName = "Welririx.AssetManagement.Water.WaterMainStorageUnitPopupApplet";
            EventDelegate del = new EventDelegate(OnWaterMainStorageUnitPopupClose);
            Object[] parameters = { m_AssetKey };
            return CallChildApplet(appletName, del, parameters);
        }
        public Result OnWaterMainStorageUnitPopupClose(params object[] key)
        {
            Result r = Result.Success;
            r = OnLoadWaterMainStorageUnitGrid();
            return r;
        }

        /// <summary>
        /// Deletes the link between this main and each storage unit key removed from the source
        /// grid, each in its own transaction.
        /// </summary>
        public Result OnWaterMainStorageUnitDel()
        {
            Result r = Result.Success;
            Object obj = GetControlValue(VContext.SourceID);
            if (obj is GridState)
            {
                GridState gs = (GridState)obj;
                System.Collections.ArrayList deletedKeys = gs.DeletedKeys;

                // One link component is reused; the water main key is fixed and the storage unit
                // key changes with each deleted row.
                IMainStorageUnit storageUnit = (IMainStorageUnit)NewComponent("Welririx.AssetManagement.Water.MainStorageUnit");
                storageUnit.WaterMain.AssetKey = m_AssetKey;

                if (deletedKeys.Count > 0)
                {
                    foreach (int i in deletedKeys)
                    {
                        // Each key from DeletedKeys is cast to int and becomes the storage unit
                        // side of the link to delete.
                        storageUnit.StorageUnit.AssetKey = i;
                        r += storageUnit.BeginTransaction();
                        r += storageUnit.Delete();
                        //check to see if outcome of delete was successful
                        if (r.IsSuccess)
                        {
                            r += storageUnit.CommitTransaction();
                        }
                        else
                        {
                            r += storageUnit.RollBackTransaction();
                        }
                    }
                }
            }
            return r;
        }
        #endregion
        #region Load Service Connections
        /// <summary>
        /// Loads service connections through a direct SQL query joined on the current main, and for
        /// each row looks up two addresses to fill the tap location and qualifier cells.
        /// </summary>
        protected Result LoadServiceConnectionsGrid()
        {
            DataSet resultSet = new DataSet();
            Result r = Result.Success;
            // Stored grid state is cleared before anything else, so even when the key check below
            // fails the grid ends up empty.
            string name = GetDecoratedName("gdServiceConnections");
            if (name != null)
            {
                GridState gs = (GridState)this.GetControlValue(name);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }
            // The query runs only for asset keys greater than 1; for 0 or 1 the method returns
            // success with the grid left cleared.
            if (m_AssetKey > 1)
            {
                // Column order matters because rows are read by position: 0 is the connection's
                // COMPKEY, 1 its UNITID, 2 TAPADDRKEY and 3 ADDRKEY.
                string sql = "SELECT WSL.COMPKEY, WSL.UNITID, WSL.TAPADDRKEY, WSL.ADDRKEY ";
                sql += "FROM ASSETMANAGEMENT_WATER.COMPWSL WSL, ASSETMANAGEMENT_WATER.WMAFFC AFF ";
                // The main's key is joined to COMPWSL through WMAFFC: rows in WMAFFC with WMKEY
                // equal to this main give WMAFFC values that are matched against each connection's
                // MAINKEY.
                sql += "WHERE (AFF.WMKEY = " + m_AssetKey.ToString() + " )";
                sql += "AND WSL.MAINKEY = AFF.WMAFFC ";
                string row = "";
                //Here we try and get the Grid..
                Grid grid = (Grid)FindControl("gdServiceConnections");
                if (grid != null)
                {
                    // The query runs on the current user's default provider with no parameters,
                    // and its rows come back in the first table of resultSet.
                    r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);
                    if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                    {
                        foreach (DataRow rw in resultSet.Tables[0].Rows)
                        {
                            // COMPKEY from column 0 is both the row key and the gcAssetsKey cell.
                            row = grid.AddRow(rw.ItemArray[0]);
                            if (row != null && row.Length > 0)
                            {
                                r = grid.SetCellData(row, "gcSLID", rw.ItemArray[1]);
                                r = grid.SetCellData(row, "gcAssetsKey", rw.ItemArray[0]);
                                // A fresh address component is created for each row and then
                                // loaded twice: once with the tap address key and once with the
                                // address key.
                                IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
                                address.AddressKey = Converter.CastToInt(rw.ItemArray[2]);
                                r += address.LoadByKey();
                                string addr = "";
                                r += address.AsString(ref addr);
                                // The tap location cell is filled only when r is still a success
                                // and the address gives text, so an earlier failure in this call
                                // leaves the cell blank.
                                if (r.IsSuccess && addr != "")
                                {
                                    r = grid.SetCellData(row, "gcTapLoc", addr);
                                }
                                //address
                                address.AddressKey = Converter.CastToInt(rw.ItemArray[3]);
                                r += address.LoadByKey();
                                addr = "";
                                r += address.AsString(ref addr);
                                if (r.IsSuccess && addr != "")
                                {
                                    r = grid.SetCellData(row, "gcQualifier", addr);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a live grid control, the decorated name is looked up again and the
                    // stored grid state is cleared and filled from the same query.
                    name = GetDecoratedName("gdServiceConnections");
                    if (name != null)
                    {
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            // Clearing again here repeats the clear at the start of the method for
                            // this same grid state.
                            gs.ClearData();
                            r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);
                            if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                            {
                                foreach (DataRow rw in resultSet.Tables[0].Rows)
                                {
                                    // Row keys, cells and the two address lookups match the live
                                    // grid path column for column.
                                    row = gs.AddRow(rw.ItemArray[0]);
                                    if (row != null && row.Length > 0)
                                    {
                                        r = gs.SetCellData(row, "gcSLID", rw.ItemArray[1]);
                                        r = gs.SetCellData(row, "gcAssetsKey", rw.ItemArray[0]);
                                        //tap loc
                                        IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
                                        address.AddressKey = Converter.CastToInt(rw.ItemArray[2]);
                                        r += address.LoadByKey();
                                        string addr = "";
                                        r += address.AsString(ref addr);
                                        if (r.IsSuccess && addr != "")
                                        {
                                            r = gs.SetCellData(row, "gcTapLoc", addr);
                                        }
                                        //address
                                        address.AddressKey = Converter.CastToInt(rw.ItemArray[3]);
                                        r += address.LoadByKey();
                                        addr = "";
                                        r += address.AsString(ref addr);
                                        if (r.IsSuccess && addr != "")
                                        {
                                            r = gs.SetCellData(row, "gcQualifier", addr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return r;
        }
        #endregion
        #region Load Affected Hydrants
        /// <summary>
        /// Loads hydrants linked through WMAFFC to the current main with a direct SQL query,
        /// writing the hydrant ID, the asset key and an address qualifier for each row.
        /// </summary>
        protected Result LoadAffectedHydrantsGrid()
        {
            Result r = Result.Success;
            DataSet resultSet = new DataSet();
            // Stored grid state is cleared up front, so a key of 0 or 1 still leaves an empty
            // hydrant grid.
            string name = GetDecoratedName("gdAffectedHydrants");
            if (name != null)
            {
                GridState gs = (GridState)this.GetControlValue(name);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }
            if (m_AssetKey > 1)
            {
                // Rows are read by position for COMPKEY (0) and UNITID (1), while the address key
                // is read by its column name ADDRKEY.
                string sql = "SELECT HY.COMPKEY, HY.UNITID, HY.ADDRQUAL, HY.ADDRKEY ";
                // Hydrants are matched on MAINKEY against WMAFFC values from WMAFFC rows whose
                // WMKEY is the current main.
                sql += "FROM ASSETMANAGEMENT_WATER.COMPHY HY, ASSETMANAGEMENT_WATER.WMAFFC AFF ";
                sql += "WHERE HY.MAINKEY = AFF.WMAFFC ";
                sql += "AND (AFF.WMKEY = " + m_AssetKey.ToString() + " )";
                string row = "";
                //Here we try and get the Grid..
                Grid grid = (Grid)FindControl("gdAffectedHydrants");
                if (grid != null)
                {
                    r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);
                    if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                    {
                        // A single address component is created before the loop and reloaded for
                        // each row's address key.
                        IAddress address = (IAddress)NewComponent("Welririx.Property.Address");

                        foreach (DataRow rw in resultSet.Tables[0].Rows)
                        {
                            row = grid.AddRow(rw.ItemArray[0]);
                            if (row != null && row.Length > 0)
                            {
                                r = grid.SetCellData(row, "gcID", rw.ItemArray[1]);
                                r = grid.SetCellData(row, "gcAssetsKey", rw.ItemArray[0]);
                                //address 
                                int key = Converter.CastToInt(rw["ADDRKEY"]);
                                address.AddressKey = key;
                                r += address.LoadByKey();
                                // The qualifier is written only when the address load succeeded
                                // and found a record, and the address then gives non-empty text.
                                if (r.IsSuccess && r.IsNoDataFound == false)
                                {
                                    string addr = "";
                                    r += address.AsString(ref addr);
                                    if (r.IsSuccess && addr != "")
                                    {
                                        grid.SetCellData(row, "gcQualifier", addr);
                                    }
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Fallback for pages without the live grid: the stored state is cleared and
                    // filled from the same query and with the same columns.
                    name = GetDecoratedName("gdAffectedHydrants");
                    if (name != null)
                    {
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            gs.ClearData();
                            r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);
                            if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                            {
                                // As in the live path, one address component serves every row.
                                IAddress address = (IAddress)NewComponent("Welririx.Property.Address");

                                foreach (DataRow rw in resultSet.Tables[0].Rows)
                                {
                                    row = gs.AddRow(rw.ItemArray[0]);
                                    if (row != null && row.Length > 0)
                                    {
                                        r = gs.SetCellData(row, "gcID", rw.ItemArray[1]);
                                        r = gs.SetCellData(row, "gcAssetsKey", rw.ItemArray[0]);
                                        //address
                                        int key = Converter.CastToInt(rw["ADDRKEY"]);
                                        address.AddressKey = key;
                                        r += address.LoadByKey();
                                        if (r.IsSuccess && r.IsNoDataFound == false)
                                        {
                                            string addr = "";
                                            r += address.AsString(ref addr);
                                            if (r.IsSuccess && addr != "")
                                            {
                                                gs.SetCellData(row, "gcQualifier", addr);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            return r;
        }
        #endregion
        #region Load Affected Critical Services
        /// <summary>
        /// Loads critical services for service connections linked to the current main, joining the
        /// service type table through each connection's CRITSRV code, and lists only rows that have
        /// a code.
        /// </summary>
        protected Result LoadAffectedCriticalServicesGrid()
        {
            Result r = Result.Success;
            DataSet resultSet = new DataSet();
            // Stored grid state is cleared before the key check, so a key of 0 or 1 returns an
            // empty grid and success.
            string name = GetDecoratedName("gdCriticalServices");
            if (name != null)
            {
                GridState gs = (GridState)this.GetControlValue(name);
                if (gs != null)
                {
                    gs.ClearData();
                }
            }
            if (m_AssetKey > 1)
            {
                // Positions used below: 0 CODE, 1 PHONE, 2 DESCRIPT, 3 the connection's UNITID, 5
                // its COMPKEY; ADDRKEY is read by name.
                string sql = "SELECT CS.CODE, CS.PHONE, CS.DESCRIPT, ";
                sql += "WSL.UNITID, WSL.ADDRQUAL, WSL.COMPKEY, WSL.ADDRKEY ";
                sql += "FROM ASSETMANAGEMENT_WATER.WATERCRITICALSERVICETYPE CS, ";
                sql += "ASSETMANAGEMENT_WATER.WMAFFC AFF, ";
                sql += "ASSETMANAGEMENT_WATER.COMPWSL WSL ";
                // The join matches WMAFFC rows with WMKEY equal to this main, then connections
                // whose MAINKEY equals WMAFFC, then service types whose CODE equals the
                // connection's CRITSRV.
                sql += "WHERE (AFF.WMKEY = " + m_AssetKey.ToString() + " )";
                sql += "AND AFF.WMAFFC = WSL.MAINKEY ";
                sql += "AND WSL.CRITSRV = CS.CODE ";
                string row = "";
                string critSrv = "";
                //Here we try and get the Grid..
                Grid grid = (Grid)FindControl("gdCriticalServices");
                if (grid != null)
                {
                    r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);
                    if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                    {
                        // One address component is reused across all rows for the qualifier
                        // lookups.
                        IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
                        foreach (DataRow rw in resultSet.Tables[0].Rows)
                        {
                            // The cast requires CODE to come back as text; an empty code or a
                            // single space skips the row. For example, a code of " " adds no row,
                            // while "H" adds one.
                            critSrv = (string)rw.ItemArray[0];
                            if (critSrv.Length > 0 && critSrv != " ")
                            {
                                // The connection's COMPKEY at position 5 is the row key and the
                                // gcAssetsKey cell, not the service code.
                                row = grid.AddRow(rw.ItemArray[5]);
                                if (row != null && row.Length > 0)
                                {
                                    r = grid.SetCellData(row, "gcCriticalService", rw.ItemArray[0]);
                                    r = grid.SetCellData(row, "gcPhoneNumber", rw.ItemArray[1]);
                                    r = grid.SetCellData(row, "gcDescription", rw.ItemArray[2]);
                                    r = grid.SetCellData(row, "gcServiceLineID", rw.ItemArray[3]);
                                    r = grid.SetCellData(row, "gcAssetsKey", rw.ItemArray[5]);
                                    //address
                                    int key = Converter.CastToInt(rw["ADDRKEY"]);
                                    address.AddressKey = key;
                                    r += address.LoadByKey();
                                    if (r.IsSuccess && r.IsNoDataFound == false)
                                    {
                                        string addr = "";
                                        r += address.AsString(ref addr);
                                        if (r.IsSuccess && addr != "")
                                        {
                                            grid.SetCellData(row, "gcQualifier", addr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the live grid control, the stored grid state is cleared and filled
                    // with the same code filter, columns and address lookup.
                    name = GetDecoratedName("gdCriticalServices");
                    if (name != null)
                    {
                        GridState gs = (GridState)this.GetControlValue(name);
                        if (gs != null)
                        {
                            gs.ClearData();
                            r += DataServices.ExecSQL(CurrentUser.UserInfo.UsersDefaultProvider, sql, null, ref resultSet);

                            if ((r.IsSuccess) && (resultSet.Tables[0].Rows.Count > 0))
                            {
                                IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
                                foreach (DataRow rw in resultSet.Tables[0].Rows)
                                {
                                    critSrv = (string)rw.ItemArray[0];
                                    if (critSrv.Length > 0 && critSrv != " ")
                                    {
                                        // In this path, too, the row key is the connection's
                                        // COMPKEY, so keys line up with the live grid path.
                                        row = gs.AddRow(rw.ItemArray[5]);
                                        if (row != null && row.Length > 0)
                                        {
                                            r = gs.SetCellData(row, "gcCriticalService", rw.ItemArray[0]);
                                            r = gs.SetCellData(row, "gcPhoneNumber", rw.ItemArray[1]);
                                            r = gs.SetCellData(row, "gcDescription", rw.ItemArray[2]);
                                            r = gs.SetCellData(row, "gcServiceLineID", rw.ItemArray[3]);
                                            r = gs.SetCellData(row, "gcAssetsKey", rw.ItemArray[5]);
                                            //address
                                            int key = Converter.CastToInt(rw["ADDRKEY"]);
                                            address.AddressKey = key;
                                            r += address.LoadByKey();
                                            if (r.IsSuccess && r.IsNoDataFound == false)
                                            {
                                                string addr = "";
                                                r += address.AsString(ref addr);
                                                if (r.IsSuccess && addr != "")
                                                {
                                                    gs.SetCellData(row, "gcQualifier", addr);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return r;
        }
        #endregion
    }
}
