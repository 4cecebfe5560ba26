/*
 * Drives the info viewer for one water pump station. SetDefaultValues registers a WaterPumpStation
 * component under the key m_ASSET. InitView, both InitialLoad overloads, DefaultUpdateRule and
 * DeleteGridData all fetch that component back from CompList by the same key, so the registration
 * has to happen first. InitView loads the station by asset key and opens the viewer window, and
 * the Rule_swp methods fill each tab with a user control under PagePath. The In/Out Mains grid is
 * rebuilt from two water main lookups whenever that tab is filled and after successful
 * Next/Previous navigation.
 */
using System;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Batch;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Behavior;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.Search;
using Welririx.Core.Business;
using Welririx.Address;

namespace Welririx.AssetManagement.Water
{
  public class WaterPumpStationInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
  {
    #region Constants

      /// <summary>
      /// Key of the pump station component in CompList. Every lookup in this class uses this
      /// constant, so changing it here changes all of them together.
      /// </summary>
      private const string m_ASSET = "WaterPumpStation";

    /// <summary>
    /// Create Service Inspection applet
    /// </summary>
      protected override string m_APP_CREATESERVINSP
      {
          get
          {
              // A namespace-qualified type name kept as a plain string, so nothing checks it at
              // compile time. Renaming the named applet class means editing this text too.
              return "Welririx.AssetManagement.Water.WPSCreateServiceInspApplet"; 
          }
      } 

    /// <summary>
    /// Create Component Inspection applet component
    /// </summary>
      protected override string m_APP_CREATECOMPINSP
      {
          get 
          {
              return "Welririx.AssetManagement.Water.WPSCreateComponentInspectionApplet"; 
          } 
      }

    /// <summary>
    /// Create Asset applet component
    /// </summary>
      protected override string m_APP_CREATEASSET
      {
          get
          {
              return "Welririx.AssetManagement.Water.WaterPumpStationApplet"; 
          } 
      } 

    /// <summary>
    /// Info viewer page
    /// </summary>
      protected override string m_PAGE_INFOVIEWER
      {
          get 
          { 
              // Rebuilt from PagePath on each read, so it follows any change to PagePath. InitView
              // opens the same relative path but writes it out inline.
              return PagePath + "/WaterPumpStation/WaterPumpStationInfoViewer.aspx"; 
          } 
      }
    #endregion Constants

    #region Methods and Properties

    /// <summary>
    /// Set default values for the applet and the components.
    /// </summary>
    /// <returns>Result containing error id and/or error messages.</returns>
    protected override Result SetDefaultValues()
    {
      Result result = Result.Success;
      try
      {
        // Base defaults run first, then the pump station component is created for the current user
        // and added under m_ASSET. An exception here is caught and shown in an error box. The
        // method still returns the base result, so a failed NewComponent or Add is not reflected
        // in the returned Result.
        result = base.SetDefaultValues();
        this.CompList.Add(this.NewComponent("Welririx.AssetManagement.Water.WaterPumpStation", base.Context.CurrentUser), m_ASSET);
      }
      catch (Exception ex)
      {
        base.OpenErrorBox(ex);
      }
      return result;
    }

    /// <summary>
    /// Opens the viewer for the asset identified by objKey. The base prepares the shared viewer
    /// parts, the key is converted to an int and set on the stored pump station, and the window
    /// opens at Width by Height only if LoadByKey succeeds. Otherwise a message box is shown and
    /// the failed load result is returned.
    /// </summary>
    public override Result InitView(object objKey)
    {
      Result result = Result.Success;
      try
      {
        //Load Asset Number and Load comments etc.
        base.InitInfoViewer(objKey, m_ASSET);
        int iAssetKey = Converter.CastToInt(objKey);
        // The component is cast directly. If nothing is registered under m_ASSET, host is null and
        // the next assignment throws; that exception, like a wrong-type cast, goes to
        // OpenErrorBox.
        IWaterPumpStation host = (IWaterPumpStation) this.CompList.GetByID(m_ASSET);
        host.AssetKey = iAssetKey;

        result = host.LoadByKey();

        if (result.IsSuccess == true)
          result = base.OpenWindow((PagePath + "/WaterPumpStation/WaterPumpStationInfoViewer.aspx"), Width, Height);
        else
          base.OpenMessageBox("Could not open InfoViewer: failed to load water pump station.");
      }
      catch (Exception ex)
      {
        base.OpenErrorBox(ex);
      }
      return result;
    }

    /// <summary>
    /// Loads the default data when the screen is initially opened.
    /// </summary>
    /// <returns>Result containing error id and/or error messages.</returns>
    protected override Result InitialLoad()
    {
      Result result = Result.Success;

      TabPane tbPane;

      // Each tab page in TPViewer is stamped with this applet's instance id. Only the page whose
      // Method is Rule_swpLocation gets its content loaded here; the other pages are left for
      // their matching Rule_swp method below.
      tbPane = (TabPane)FindControl("TPViewer");

      if (tbPane != null)
      {
        foreach (TabPage t in tbPane.Controls)
        {
          t.AppletId=VContext.InstanceId;
          switch (t.Method)
          {         
            case "Rule_swpLocation":
              // Assigned rather than added, so this replaces the starting Success; the base load
              // result is then added on top.
              result = t.LoadContent(PagePath + "/WaterPumpStation/WPSViewer_Location.ascx");
              break;
          }
        }
      }

      IWaterPumpStation wps;
      wps = (IWaterPumpStation)CompList.GetByID(m_ASSET);
      // The base load is skipped when no pump station is registered, and the result then covers
      // only the tab loading. 78 is the same constant the inspection-type and index info applets
      // here return as m_AssetType.
      if (wps != null)
        result += base.InitialLoad(wps.AssetKey, 78);

      return result;
    }

    /// <summary>
    /// Loads the default data when the screen is initially opened.
    /// </summary>
    /// <param name="id">asset number.</param>
    /// <returns>Result containing error id and/or error messages.</returns>
    override protected Result InitialLoad(string id)
    {
      Result result = Result.Success;

      // Each unit-of-measure drop-down is filled with the units of one category before the base
      // load runs. The results are summed, so one box failing does not stop the others from
      // loading.
      result += LoadUOMDropDownBox("ddbWetWellVolumeUOM", "VOLUME");
      result += LoadUOMDropDownBox("ddbWetWellElevationUOM", "LENGTH");
      result += LoadUOMDropDownBox("ddbOverflowElevation", "LENGTH");
      result += LoadUOMDropDownBox("ddbPumpCapacity", "VOLUME");
      result += LoadUOMDropDownBox("ddbPumpDischarge", "LENGTH");

      result += base.InitialLoad(id);

      return result;
    }

 
    /// <summary>
    /// handle the Next button click (if on first page, closes infoviewer)
    /// </summary>
    /// <param name="val">this therameter is not used</param>
    /// <returns>Result containing error id and/or error messages.</returns>
    public override Result InfoNextButtonClicked(object val, bool windowClosed)
    {
      Result result = Result.Success;
      // The starting Success is overwritten by the base navigation result.
      result = base.InfoNextButtonClicked(val, windowClosed);

      // Reload In-Out Mains grid
      string gridName = GetDecoratedName("gdInOutMains");
      // The grid is reloaded only when its decorated name resolves, its GridState exists and base
      // navigation succeeded. In every other case the base result is returned unchanged.
      if (gridName != null)
      {
        GridState gridState = (GridState)GetControlValue(gridName);
        if (gridState != null)
        {
          if (result.IsSuccess)
            result += LoadInOutMainsGrid();
        }
      }
      
      return result;
    }

    /// <summary>
    /// handle the Previous button click (if on first page, closes infoviewer)
    /// </summary>
    /// <param name="val">this therameter is not used</param>
    /// <returns>Result containing error id and/or error messages.</returns>
      public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
      {
          Result result = Result.Success;
          result = base.InfoPreviousButtonClicked(val, windowClosed);

          // Reload In-Out Mains grid
          string gridName = GetDecoratedName("gdInOutMains");
          // Same guard chain as InfoNextButtonClicked, applied after moving back a page.
          if (gridName != null)
          {
              GridState gridState = (GridState)GetControlValue(gridName);
              if (gridState != null)
              {
                  if (result.IsSuccess)
                      result += LoadInOutMainsGrid();
              }
          }

          return result;
      }

      /// <summary>
      /// Stops a save when IsDuplicateID reports the station's ID as taken. The localized IDExists
      /// text is shown against the EBUnitID box and the base update rule is not run. With no
      /// station registered, nothing is checked and Success is returned.
      /// </summary>
      public override Result DefaultUpdateRule()
      {
          Result result = Result.Success;
          IWaterPumpStation host = (IWaterPumpStation)this.CompList.GetByID(m_ASSET);
          if (host != null)
          {
              if (IsDuplicateID(host))
              {
                  result = Result.Success;
                  // sID starts as the resource key and is passed by ref, so LoadLocalString can
                  // replace it with the localized text used for the validation message.
                  String sID = "IDExists";
                  result += LoadLocalString(ref sID, "IDExists");
                  SetValidationMessage("EBUnitID", sID);
              }
              else if (result.IsSuccess)
                  result = base.DefaultUpdateRule();
          }

          return result;
      }

      #region Grid Methods

      /// <summary>
      /// Deletes one row of the grid named by VContext.SourceID. The first deleted key is matched
      /// against each link component's ComponentType.Code in the bound collection and the match is
      /// removed. A fresh link component for the same asset and code is then loaded and deleted in
      /// storage. Finally the grid's edits are accepted and it is refreshed. Each stage runs only
      /// if the one before succeeded, and errors 30135 and 30136 report a missing grid or
      /// collection.
      /// </summary>
      public Result DeleteGridData()
      {
          Result result = Result.Success;

          GridState gridState = this.GetControlValue(this.VContext.SourceID) as GridState;
          // accept stays true in this method, so a successful delete is always followed by
          // AcceptEdits.
          Boolean accept = true;  //  set to false if calling this.AcceptEdits()

          if (gridState != null)
          {
              ComponentCollection collection = this.GetComponentProperty(gridState.Bind) as ComponentCollection;

              if (collection != null)
              {
                  // Only DeletedKeys[0] is handled per call; its string form is compared with
                  // component type codes.
                  object key = gridState.DeletedKeys[0];

                  //get corresponding link component to be deleted from the collection
                  foreach (IComponent item in collection)
                  {
                      IWPSLinkComponent linkComp = item as IWPSLinkComponent;

                      if (linkComp.ComponentType.Code == key.ToString())
                      {
                          // The loop stops at the first match that removes successfully. If no
                          // item matches, result stays Success and the storage delete below still
                          // runs.
                          result = collection.Remove(item);

                          if (result.IsSuccess)
                              break;
                      }
                  }

                  if (result.IsSuccess)
                  {
                      IWaterPumpStation host = (IWaterPumpStation)this.CompList.GetByID(m_ASSET);
                      if (host != null)
                      {
                          IWPSLinkComponent linkComp = (IWPSLinkComponent)this.NewComponent("Welririx.AssetManagement.Water.WPSLinkComponent",this.CurrentUser);
                          if (linkComp != null)
                          {
                              linkComp.Asset = host.Asset;                              
                              linkComp.ComponentType.Code = key.ToString();
                              // The record is loaded first, so a code with no stored link
                              // (IsNoDataFound) is skipped instead of deleted.
                              result = linkComp.Load();

                              if (result.IsSuccess && !result.IsNoDataFound)
                                  result = linkComp.DeleteLinkComponent();
                          }
                      }
                  }

                  if (result.IsSuccess)
                  {
                      if (accept == true)
                          result = gridState.AcceptEdits();
                  }

                  // Refresh runs only after the edits were accepted without error.
                  if (result.IsSuccess)
                      gridState.Refresh(true);
              }
              else
                  result = new Result(30136, ResultSeverity.Error, "Could not find component collection " + gridState.Bind);
          }
          else
              result = new Result(30135, ResultSeverity.Error, "Could not find grid " + this.VContext.SourceID);
          return result;
      }

      #endregion Grid Methods

    #endregion Methods and Properties


    #region Rules
      /// <summary>
      /// Updates the Location tab.
      /// </summary>
      /// <param name="args">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpLocation(params object[] keys)
      {
          // keys[0] must be the previously selected tab's name. An empty keys array throws here,
          // and a non-string value fails the cast.
          String oldSelTab = (String)keys[0];
          Result result = Result.Success;

          // FillTab places the named user control in the tab identified by VContext.SourceID;
          // every Rule_swp method below follows this pattern with its own control path.
          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Location.ascx");

          return result;
      }


      /// <summary>
      /// Updates the Structural tab.
      /// </summary>
      /// <param name="args">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpStructural(params object[] keys)
      {
          String oldSelTab = (String)keys[0];
          Result result = Result.Success;

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Structural.ascx");

          return result;
      }

      /// <summary>
      /// Updates the Associated tab.
      /// </summary>
      /// <param name="args">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpAssociated(params object[] keys)
      {
          String oldSelTab = (String)keys[0];
          Result result = Result.Success;

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Associated.ascx");

          // After the Associated control is placed, the safety message collection is loaded and
          // its result is added to the tab result.
          result += LoadSafetyMessageCollection();

          return result;
      }

      /// <summary>
      /// Updates the In Out Mains tab.
      /// </summary>
      /// <param name="keys">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpInOutMains(params object[] keys)
      {
          Result result = Result.Success;
          String oldSelTab = (String)keys[0];

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_InOutMains.ascx");

          // Runs after FillTab has loaded the In/Out Mains control that holds the grid, and adds
          // the grid result to the tab result.
          result += LoadInOutMainsGrid();

          return result;
      }

      /// <summary>
      /// Updates the Attachments tab.
      /// </summary>
      /// <param name="keys">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpAttach(params object[] keys)
      {
          Result result = Result.Success;
          String oldSelTab = (String)keys[0];

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Attachment.ascx");

          return result;

      } 

      /// <summary>
      /// Update Comment tab
      /// </summary>
      /// <param name="args">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpComments(params object[] keys)
      {
          String oldSelTab = (String)keys[0];
          Result result = Result.Success;

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Comments.ascx");

          return result;
      }

      /// <summary>
      /// Updates the Components tab.
      /// </summary>
      /// <param name="args">Arguments</param>
      /// <returns>Result containing error id and/or error messages.</returns>
      public Result Rule_swpComponents(params object[] keys)
      {
          String oldSelTab = (String)keys[0];
          Result result = Result.Success;

          result = FillTab(VContext.SourceID, oldSelTab, PagePath + "/WaterPumpStation/WPSViewer_Components.ascx");

          return result;
      }
      #endregion Rules


      #region Protected Methods

      /// <summary>
      /// Builds the In/Out Mains rows from two WaterMainCollection loads keyed by m_AssetKey. wmc2
      /// holds mains whose UnitID2Asset is this asset, and wmc holds those whose UnitIDAsset is.
      /// wmc2 is copied into wmc so that one loop writes every main. Rows go into the live Grid
      /// when FindControl finds it, otherwise into the stored GridState.
      /// </summary>
      protected Result LoadInOutMainsGrid()
      {
          Result result = Result.Success;

          IWaterMainCollection wmc = (IWaterMainCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainCollection");
          IWaterMainCollection wmc2 = (IWaterMainCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainCollection");

          if (wmc != null)
          {
              wmc2.UnitID2Asset = m_AssetKey;
              result += wmc2.Load();

              // Load the To: objects last so they appear last in the grid
              wmc.UnitIDAsset = m_AssetKey;
              result += wmc.Load();

              result += wmc.CopyFrom(wmc2);
              Grid grid = (Grid)FindControl("gdInOutMains");
              if (grid != null)
              {
                  foreach (IWaterMain wm in wmc)
                  {
                      string rowKey = "";
                      rowKey = grid.AddRow(wm.AssetKey);
                      // Cells are written only for rows AddRow accepted, identified by the
                      // non-empty key it returns. Columns are addressed by their gc names, and
                      // gcAssetsKey repeats the row's asset key.
                      if (rowKey != null && rowKey.Length > 0)
                      {
                          result = grid.SetCellData(rowKey, "gcFromType", wm.UnitIDType.Description);
                          result = grid.SetCellData(rowKey, "gcFromID", wm.UnitIDAsset.ID);

                          result = grid.SetCellData(rowKey, "gcToType", wm.UnitID2Type.Description);
                          result = grid.SetCellData(rowKey, "gcToID", wm.UnitID2Asset.ID);

                          result = grid.SetCellData(rowKey, "gcDescription", wm.UnitDesc);
                          result = grid.SetCellData(rowKey, "gcQualifier", wm.AddressQualifier);
                          result = grid.SetCellData(rowKey, "gcAssetsKey", wm.AssetKey);
                      }
                  }
              }
              else
              {
                  // The stored state is cleared before refilling, so repeated calls from
                  // navigation or the tab rule replace the rows rather than append to them.
                  GridState gridState = (GridState)GetControlValue("gdInOutMains");

                  if (gridState != null)
                  {
                      gridState.ClearData();

                      foreach (IWaterMain wm in wmc)
                      {
                          string rowKey = "";
                          rowKey = gridState.AddRow(wm.AssetKey);
                          if (rowKey != null && rowKey.Length > 0)
                          {
                              result = gridState.SetCellData(rowKey, "gcFromType", wm.UnitIDType.Description);
                              result = gridState.SetCellData(rowKey, "gcFromID", wm.UnitIDAsset.ID);

                              result = gridState.SetCellData(rowKey, "gcToType", wm.UnitID2Type.Description);
                              result = gridState.SetCellData(rowKey, "gcToID", wm.UnitID2Asset.ID);

                              result = gridState.SetCellData(rowKey, "gcDescription", wm.UnitDesc);
                              result = gridState.SetCellData(rowKey, "gcQualifier", wm.AddressQualifier);
                              result = gridState.SetCellData(rowKey, "gcAssetsKey", wm.AssetKey);
                          }
                      }
                  }
              }
          }

          return result;
      }
      #endregion Protected Methods
  }
}
