/*
 * Runs the popup that picks water mains affected by the current asset. It registers a WaterMain
 * component under m_ASSET, shows AffectedWaterMainsPopup.ascx and uses the inherited search.
 * Selecting grid rows links each chosen main to PrimaryKey through WaterMainAffected records and
 * then closes the modal view, passing the link component back. Cancelling closes it with -1, and
 * ClearForm resets the two endpoint pickers.
 */
using System;
using System.Collections;

using Welririx.Core;
using Welririx.Search;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	public class AffectedWaterMainsPopupApplet : SearchApplet
	{
		public const string m_ASSET			= "WaterMain";

		#region Public Overrides

		protected override Result SetDefaultValues()
		{
			Result res = Result.Success;
			#region Get/Initialize Components
			IWaterMain mainAsset			= (IWaterMain) this.NewComponent("Welririx.AssetManagement.Water.WaterMain");
			#endregion
			res = base.SetDefaultValues();
			// The component is added only when NewComponent returned one. ClearForm later fetches
			// it by m_ASSET.
			if(mainAsset != null)	{CompList.Add (mainAsset, m_ASSET); }
			return res;
		}

		public override Result InitView()
		{
			return base.InitView(true, false, base.PagePath + "/WaterMain/AffectedWaterMainsPopup.ascx");
		}

		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			result += base.InitialLoad();

			return result;
		}

		#region PerformSearch
		public override Result PerformSearch()
		{
			return base.PerformSearch();
		}
		#endregion

		#region Rules
		public Result	Rule_CancelSearch()
		{
			object[] param = new object[1];
			// The opener receives -1 as the only parameter, while the selection path passes the
			// link component instead.
			param[0] = -1;
			return CloseModalView(param);
		}

		public override Result ClearForm()
		{
			Result res = Result.Success;
			res = base.ClearForm();
			base.SetControlValueContaining("ACMainFrom_ddl", "Welririx.AssetManagement.AssetControl_NULLApplet");
			IWaterMain wm = (IWaterMain) this.CompList.GetByID(m_ASSET);
			wm.Clear();

			base.SetControlValueContaining("ACMainTo_ddl", "Welririx.AssetManagement.AssetControl_NULLApplet");
			wm.Clear();

			return res;
		}
		public Result Rule_SelectInGrid()
		{
			#region Setup
			Result result = Result.Success;
			string gridName = GetDecoratedName("gdSearch");
			object o = this.VContext.ControlValues[gridName];
			ArrayList keys = new ArrayList();
			IWaterMainAffected propertyKeyComponent = (IWaterMainAffected) this.NewComponent("Welririx.AssetManagement.Water.WaterMainAffected");
			// One component is reused for every link, and its affecting side is always the asset
			// this popup was opened for.
			propertyKeyComponent.AffectingWaterMain.AssetKey = (int) this.PrimaryKey;

			#endregion
			// First get a list of selected assets from the search grid,
			// then add each one that is not linked yet in its own transaction.
			if (o is GridState && ((GridState) o).SelectedRows.Count>0)
			{
				if (((GridState) o).SelectedRows.Count>0)
				{
					// Only the first cell bound to WaterMain.AssetKey in each row is taken.
					// Int32.Parse throws if that cell's value is not a whole number.
					foreach (GridState.GridRow row in ((GridState) o).SelectedRows)
					{
						foreach (GridState.GridCell cell in row.Cells)
						{
							if (cell.Column.ID!=null && cell.Column.Bind.CompareTo("WaterMain.AssetKey") == 0)
							{
								keys.Add (Int32.Parse(cell.Value.ToString()));
								break;
							}
						}
					}
					foreach (int key in keys)
					{
						#region Loop through the selected keys
						propertyKeyComponent.AffectedWaterMain.AssetKey = key;
						result += propertyKeyComponent.Load();
						// Load finding no row means the pair is not linked yet, so links that
						// already exist are skipped. Example: with keys 5 and 7 selected and 5
						// already linked, only 7 is added.
						if (result.IsSuccess && result.IsNoDataFound)
						{
							// Each new link gets its own transaction: it is committed when the add
							// succeeds and rolled back otherwise.
							result += propertyKeyComponent.BeginTransaction();
							result += propertyKeyComponent.Add();
							if (result.IsSuccess)
							{
								result += propertyKeyComponent.CommitTransaction();
							}
							else
							{
								result += propertyKeyComponent.RollBackTransaction();
							}
						}
						#endregion
					}
				}
				// The component passed back still holds the last key of the loop as its affected
				// main.
				return result + base.CloseModalView(false, new Object[1]{propertyKeyComponent});

			}
			// Reached when no row is selected. No modal close is requested on this path.
			return result;
		}

		#endregion
		#endregion


	}
}
