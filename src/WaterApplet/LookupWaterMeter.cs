/*
 * Drives the water meter lookup screen on top of the shared asset lookup base: it registers the
 * water meter component, loads the lookup control and fills the search grid. Without the "Water
 * Meter Management" license the route column is hidden. With it, LoadGridData writes each meter's
 * route id into the MODELNO field before the base class binds the rows. A meter type is chosen
 * through MeterTypePopupApplet, whose close callback copies the selected code into the component's
 * unit type and the EBMeterType box.
 */
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web.Controls;
using Welririx.MeterManagement.Water;

using Result = Welririx.Core.Result;

namespace Welririx.AssetManagement.Water
{
	public class LookupWaterMeter : Welririx.AssetManagement.AssetLookupBaseApplet
	{
		public struct ResultCodesApplet
		{	
			/// <summary>
			/// Result code carried by the error added when OnMeterTypePopupClosed finds no water
			/// meter component in CompList.
			/// </summary>
			public const long NULLComponent = 0;
		}

        public const string m_ASSET = "WaterMeter";
        protected override string AssetMoniker
        {
            get { return "Welririx.AssetManagement.Water.WaterMeter"; }
        }
        
		protected override Result SetDefaultValues()
		{
			Result r = base.SetDefaultValues((object)m_ASSET);

            // The component is registered only after the base defaults succeed, under the id
            // m_ASSET that OnMeterTypePopupClosed later fetches with CompList.GetByID.
            if (r.IsSuccess)
            {
                CompList.Add(AssetMoniker, m_ASSET);
            }

			return r;
		}

		public override Result InitView()
		{
			return base.InitView(PagePath + @"/WaterMeter/WaterMeterLookup.ascx");
		}

		protected override Result InitialLoad()
		{
			Result result = Result.Success;

            Grid grid = (Grid)FindControl("gdSearch");

            // The route column is hidden only for users without the license; if the grid is not
            // found, this step is skipped and the base load still runs.
            if (grid != null && !CurrentUser.HasLicense("Water Meter Management"))
            {
                grid.Columns["gridRoute"].HideAlways = true;
                grid.Columns["gridRoute"].ViewAccessID = 42593;
            }

			result += base.InitialLoad();
			return result;
		}

		public override Result PerformSearch()
		{
			// Switches the search tab pane to its List tab so the results show once the base
			// search runs.
			Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
			return base.PerformSearch();
		}

		public Result OnMeterTypePopup()
		{
			Result result = Result.Success;
            // The popup receives true and the current EBMeterType text, which matches the
            // parameter list of MeterTypePopupApplet.InitView(bool, string).
            object[] parms = new object[] { true, GetControlValContaining<string>("EBMeterType") };

			if (result.IsSuccess)
			{                
                result += CallChildApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet", new Welririx.UI.Web.Events.EventDelegate(OnMeterTypePopupClosed), parms);
			}

			return result;
		}

		public Result OnMeterTypePopupClosed(params object[] p_Values)
		{
			Result result = Result.Success;
			// An empty argument list leaves the component and the edit box unchanged and returns
			// success; otherwise the first value is read as the popup's grid state.
			if (p_Values.Length > 0)
			{
				IWaterMeter obj = (IWaterMeter)CompList.GetByID(m_ASSET);

				if (obj != null)
				{
					GridState state = (GridState)p_Values[0];
					if (state != null)
					{
						string code = state.SelectedKey.CastToString();

                        obj.UnitType.Code = code;

						result += SetControlValue(GetDecoratedName("EBMeterType"), code);
					}
				}
				else
				{
                    result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Water Meter object is NULL in OnMeterTypePopupClosed.");
				}
			}
			return result;
		}

        protected override Result LoadGridData(DataTablePager table, GridState gdState)
        {
            Result result = Result.Success;

            if (CurrentUser.HasLicense("Water Meter Management"))
            {
                int key;
                bool routeShown = false;

                // routeShown becomes true only when the WaterMeter.ModelNumber column exists and
                // is not permanently hidden; the loop stops at the first match either way.
                foreach (GridColumn col in gdState.Columns)
                {
                    if (col.ID == m_ASSET + ".ModelNumber")
                    {
                        if (col.HideAlways)
                        {
                            break;
                        }
                        else
                        {
                            routeShown = true;
                            break;
                        }
                    }
                }

                // One route component is reused for every row and cleared before each load, so no
                // values carry over from the previous meter.
                IRoute route = ServerApplication.NewComponent<IRoute>();

                foreach (DataRow row in table.Rows)
                {
                    if (routeShown)
                    {
                        key = row["COMPKEY"].CastToInt();
                       
                        route.Clear();
                       
                        result += route.LoadRouteByMeter(key);
                        
                        if (result.IsSuccess)
                        {
                            row["MODELNO"] = route.RouteId;
                        }
                        else
                        {
                            // A failed route load ends the loop and leaves later rows untouched,
                            // and the failed result also skips the base grid load below.
                            break;
                        }
                    }
                    else
                    {
                        row["MODELNO"] = NullDefault.StringDefault;
                    }
                }
            }

            if (result.IsSuccess)
            {
                result += base.LoadGridData(table, gdState);
            }

            return result;
        }
    }
}
