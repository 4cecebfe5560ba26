/*
 * Runs a modal search for water meter components using the WaterComponentPopup control. InitView
 * can take an asset ID: it is saved in state, used as a Like filter on the component ID, and
 * copied into the ID box by InitialLoad, and CleanUpStateSettings clears it. PerformSearch filters
 * by the status drop-down, and Rule_SelectInGrid closes the popup with the selected row's key and
 * ID.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.UI.Web.Controls;
	using Welririx.AssetManagement;
	/// <summary>
	/// Summary description for WaterComponentPopupApplet
	/// </summary>
	public class WaterComponentPopupApplet : Welririx.Search.SearchApplet
	{		
		/// <summary>
		/// Key of the component in the component list, and the entity name used in the expiry
		/// filter.
		/// </summary>
		public const string _ASSET = "WaterMeterComponent";

		#region Setup & Initialisation methods

		#region SetDefaultValues

		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;
			IWaterMeterComponent unitComp = NewComponent<IWaterMeterComponent>();
			result = base.SetDefaultValues();
			// If component creation returns null, the list lacks this entry, but the base result
			// is still returned.
			if (unitComp != null)
			{
				CompList.Add(unitComp, _ASSET);
			}
			return result;
		}

		protected override void CleanUpStateSettings()
		{
			ClearStateValue("AssetID");
			base.CleanUpStateSettings();
		}

		#endregion // SetDefaultValues

		#region InitView Overloads

		public override Result InitView()
		{
			return base.InitView(true, false, base.PagePath + "/WaterComponent/WaterComponentPopup.ascx");
		}

		public Result InitView(string assetID)
		{
			Result result = Result.Success;

			// Saved even when null or empty, which replaces any earlier ID so that InitialLoad
			// does not prefill a stale value.
			SaveStateValue("AssetID", assetID);

			if (!string.IsNullOrEmpty(assetID))
			{
				DBOperativeCollection ops = new DBOperativeCollection();
				ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.ID", ComparisonOperator.Like, assetID));
				result += base.InitView(true, true, base.PagePath + "/WaterComponent/WaterComponentPopup.ascx", ops);
			}
			else
			{
				result += base.InitView(true, true, base.PagePath + "/WaterComponent/WaterComponentPopup.ascx");
			}
			return result;
		}

		#endregion // InitView Overloads

		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			// Perform the base class initial load
			result += base.InitialLoad();

			string assetID = GetStateValue<string>("AssetID");
			if (!string.IsNullOrEmpty(assetID))
			{
				EditBox ebAssetID = (EditBox)FindControl("SearchEdit_EBAssetID");
				if (ebAssetID != null)
				{
					ebAssetID.Text = assetID;
				}
			}
			return result;
		}

		#endregion Setup & Initialisation methods

		#region PerformSearch
		public override Result PerformSearch()
		{			
			Result result = Result.Success;
			DBOperativeCollection ops = new DBOperativeCollection();

			// Defaults to Active when the drop-down value is missing or empty. Any value other
			// than Active or Expired adds no status filter, so every component is searched.
			string ddbStatus = "Active";
			string ddbStatusControlValue = GetControlValueContaining<string>("ddbStatus");

			if (!string.IsNullOrEmpty(ddbStatusControlValue))
			{
				ddbStatus = ddbStatusControlValue;
			}

			if (ddbStatus.CompareTo("Active") == 0)
			{
				AddExpireOperative(ops, "AssetManagement.Water", _ASSET).Assert();					
			}
			else if (ddbStatus.CompareTo("Expired") == 0)
			{					
				// Expired means the expire date is earlier than today.
				ops.Add(new IDOperativeByCommonID("AssetManagement.Water", "WaterMeterComponent.ExpireDate", ComparisonOperator.LessThan, ServerApplication.GetDateToday()));
			}			
			
			result = base.PerformSearch(ops, false);

			return result;
		}
		#endregion PerformSearch

		#region Rule_CancelSearch
		public Result Rule_CancelSearch()
		{						
			return base.CloseModalView();
		}		
		#endregion Rule_CancelSearch


		public Result Rule_SelectInGrid()
		{
			Result result = Result.Success;

			GridState gGrid = (GridState)GetControlValueContaining("sGrid"); 
			// Exactly one selected row is required; with none or several selected, the popup stays
			// open and success is returned.
			if (gGrid != null && gGrid.SelectedRows.Count == 1)
			{
				// The selected row's key and ID go back to the caller through CloseModalView.
				int unitKey = Converter.CastToInt(gGrid.SelectedRows[0].Cells["WaterMeterComponent.AssetKey"].Value);
                string unitID = Converter.CastToString(gGrid.SelectedRows[0].Cells["WaterMeterComponent.ID"].Value);
				result = result + CloseModalView(true, unitKey, unitID);
			}

			return result;
		}
	}
}
