namespace Welririx.AssetManagement.Water
{
  using System;
  using Welririx.Core;  
  using Welririx.Core.Data;
  using Welririx.Core.Logging;
  using Welririx.Response;
  using Welririx.Search;
  using Welririx.Security;
  using Welririx.UI.Web.Controls;
  using System.Collections;

  // applet file
  public class WaterMainStorageUnitPopupApplet : SearchApplet
  {

  //*  mandatory HAL interface items
  public const string m_ASSET = "WaterStorageUnit";

/// <summary>
///   This method set the default values for the this instance of the page.
/// </summary>
/// <returns>Result</returns>
protected override Result SetDefaultValues()
{
  Result result = Result.Success;

  // Set default add transaction
  IWaterStorageUnit compIWaterStorageUnit = (IWaterStorageUnit)this.NewComponent("Welririx.AssetManagement.Water.WaterStorageUnit");

  // The storage unit component is added after the base defaults under m_ASSET
  // ("WaterStorageUnit"). If NewComponent returns null, it is skipped without error.
  result = base.SetDefaultValues();

  // Add instances of all new components not part of new theory
  if (compIWaterStorageUnit != null)
  {
    this.CompList.Add(compIWaterStorageUnit, m_ASSET);
  }

  return result;
}

  /// <summary>
  ///   This method reads the form. 
  /// </summary>
  /// <returns>Result</returns>
  public override Result InitView()
  {

    // The path must match the .ascx file under PagePath/WaterMain.
    return InitView(true, false, this.PagePath+"/WaterMain/WaterMainStorageUnitPopup.ascx");

  }//end of InitView() 

  /// <summary>
  /// This method performs the inital load of data into the controls.
  /// </summary>
  /// <returns> Result </returns>
  protected override Result InitialLoad()
  {
    Result result = Result.Success;
    result += base.InitialLoad();
    return result;
  }//end of InitialLoad()
  
  /// <summary>
  /// This method performs premilinary actions to Search Data BeforeData Retrieving Data 
  /// </summary>
  /// <returns> Result </returns>
  public override Result PerformSearch()
    {
      // ddbStatus is not read, so this search adds no status filter.
      return base.PerformSearch();
    }

public Result Rule_CancelSearch()
{

  // This closes the popup without linking anything.
  return base.CloseModalView(-1);

}

/// <summary>
///   This rule method links the storage units selected in the grid to the
///   current water main and closes the popup.
/// </summary>
/// <returns>Result object signifying success or fail state of operation.</returns>
public Result Rule_SelectInGrid()
{

  Result result = Result.Success;
  string strGrid = this.GetDecoratedName ("gdSearch");
  object objOfGrid = this.VContext.ControlValues [strGrid];

  // Create the Component for easy use
  IMainStorageUnit compIWaterStorageUnit = (IMainStorageUnit)this.NewComponent("Welririx.AssetManagement.Water.MainStorageUnit");
  // Every link targets the water main keyed by this applet's PrimaryKey. Only StorageUnit.AssetKey
  // changes per selected row.
  compIWaterStorageUnit.WaterMain.AssetKey = (int)this.PrimaryKey;

  // If no row is selected or the grid value is not a GridState, nothing is linked and the popup
  // stays open.
  if (objOfGrid is Welririx.UI.Web.Controls.GridState && ((GridState)(objOfGrid)).SelectedRows.Count > 0)
  {
    ArrayList alAssetKeys = new ArrayList();
    foreach (GridState.GridRow grdRow in ((GridState)objOfGrid).SelectedRows)
    {
      foreach (GridState.GridCell grdCol in grdRow.Cells)
      {
        // Only the cell bound to WaterStorageUnit.AssetKey is read, one per row. A non-numeric
        // value makes int.Parse throw.
        if (grdCol.Column.ID != null && grdCol.Column.Bind.CompareTo( "WaterStorageUnit.AssetKey")==0)
        {             
          alAssetKeys.Add(int.Parse(grdCol.Value.ToString()));
          break;
        }
      }
    }

    // Set the component's PrimaryKey and Load the component
    foreach(int assetKey in alAssetKeys) {
      // One component is reused for every key. A link is added only when Load finds no data, so
      // existing links are left alone.
      compIWaterStorageUnit.StorageUnit.AssetKey = assetKey;
      result += compIWaterStorageUnit.Load();

      if ( result.IsSuccess && result.IsNoDataFound ) {
        // Each link is committed or rolled back on its own. Earlier commits survive a later
        // failure.
        result += compIWaterStorageUnit.BeginTransaction();
        result += compIWaterStorageUnit.Add();
        if ( result.IsSuccess ) {
          result += compIWaterStorageUnit.CommitTransaction();
        } // inner if
      	else {
        	result += compIWaterStorageUnit.RollBackTransaction();
  	    }
      } // outer if  
    } // foreach

    // The popup closes whether or not the links succeeded, and the link component is handed back
    // to the caller.
    result = result + this.CloseModalView(false, compIWaterStorageUnit);

  }//end if
  return result;
}//end of Rule_SelectInGridRow()

}//end of class
}//end of namespace
