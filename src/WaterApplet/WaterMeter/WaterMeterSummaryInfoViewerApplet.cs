/*
 * Runs the water meter summary page. InitView checks a permission, stores the meter key and
 * viewing options in state (date range, multiple-meter flag, account, address and position keys,
 * dual-register flag) and opens the page. InitialLoad and the next/previous handlers call
 * RenderPageControls, which reloads the meter, switches labels and dial-count controls between
 * single and dual register layouts, and fills the readings grid through LoadMeterReadingGrid. When
 * an account key is set, readings come from a parameterized SQL join on the meter's location;
 * otherwise they come from the collection's own query. Add and edit open a child reading applet
 * whose close callback rebuilds the grid, and delete removes the first key the grid marked as
 * deleted.
 */
using Welririx.AssetManagement.Service;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.Core.Data.Mapping;
using Welririx.Core.Events;
using Welririx.Core.Log;
using Welririx.Core.Navigation;
using Welririx.Core.Security.Authorization;
using Welririx.Core.Session;
using Welririx.Core.Validation;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Session;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Welririx.AssetManagement;
using Welririx.Billing;
using Welririx.Core.Data.DBA;
using Welririx.Core.TraceLog;
using Welririx.Resources;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Keeps the meter component in CompList under m_ASSET and keeps per-view options in state
    /// values that CleanUpStateSettings removes.
    /// </summary>
    public class WaterMeterSummaryInfoViewerApplet : Welririx.UI.Web.InfoViewerApplet
    {
        /*
         *  Moniker of components on this Applet
         */
        private const String m_ASSET = "WaterMeter";
        /// <summary>
        /// CompList id for the reading collection registered in SetDefaultValues;
        /// LoadMeterReadingGrid creates a fresh collection on each call instead of reading this
        /// one.
        /// </summary>
        private const String m_WATERMETERREADINGS = "WaterMeterReadingCollection";

        /*
         *  Moniker of application to this Applet
         */
        private const String m_MeterReadingPopupMoniker = "Welririx.AssetManagement.ManageWMTRReadingApplet"; 
        /// <summary>
        /// Child applet monikers passed to CallChildApplet; the register viewer moniker serves both
        /// the low and high register buttons, which differ only in the key they pass.
        /// </summary>
        private const String m_WATERMETERINFOVIEWERAPPLETMoniker = "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet";
        private const String m_WATERREGISTEINFOVIEWERAPPLETMoniker = "Welririx.AssetManagement.Water.WaterRegisterInfoViewerApplet";
        /// <summary>
        /// Component monikers resolved through NewComponent: a single reading for deletes, the
        /// meter for the default component and the dual-register check, and the reading collection
        /// for the grid.
        /// </summary>
        private const String m_METERREADINGMoniker = "Welririx.AssetManagement.Water.MeterReading";
        private const String m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        private const String m_METERREADINGSMoniker = "Welririx.AssetManagement.Water.MeterReadingCollection";



        /*
        * Controls the name of controls in corresponding page
        */
        private const string m_MULTIPLEMETER = "Multiple";
        /// <summary>
        /// Grid id, used directly with FindControl and through GetDecoratedName when only the
        /// posted GridState is available.
        /// </summary>
        private const string m_METERREADINGGrid = "gridReading";
        private const string m_NUMBEROFDIALSEditBox = "ebNumberOfDials";
        /// <summary>
        /// Looked up in SetupNavigationBar; the page declares a NavigationBar field with this same
        /// id.
        /// </summary>
        private const string m_WATERMETERSUMMARYINFONavigationBar = "navWaterMeterSummaryInfo";
        /// <summary>
        /// Relative path; PageUrl prefixes it with PagePath.
        /// </summary>
        private const string m_WATERMETERSUMMARYINFOVIEWERPAGEURL = "WaterMeter/WaterMeterSummaryInfoViewer.aspx";
        /// <summary>
        /// Label ids that RenderPageControls relabels or hides depending on the register
        /// configuration.
        /// </summary>
        private const string m_LowRegisterLabel = "lblRegister";
        private const string m_HighRegisterLabel = "lblHighRegister";
        /// <summary>
        /// Edit box filled, by partial name match, with the display text of the meter's register
        /// configuration.
        /// </summary>
        private const string m_CONFIGURATIONEditBox = "ebConfiguration";

        /*
         * Manage state values
         */
        private const string m_SVDualMeterRegisterConfiguration = "DualMeterRegisterConfiguration";
        /// <summary>
        /// State keys written by InitView and removed in CleanUpStateSettings; the date keys hold
        /// NullDefault.DateTimeDefault when no range was given.
        /// </summary>
        private const string m_SVStartDate = "StartDate";
        private const string m_SVStopDate = "StopDate";
        private const string m_SVAccountKey = "AccountKey";
        private const string m_SVAddressKey = "AddressKey";
        private const string m_SVPositionKey = "PositionKey";

        /// <summary>
        /// Returns the page URL.
        /// </summary>
        protected override string PageUrl
        {
            // For example, a PagePath of /Apps gives
            // /Apps/WaterMeter/WaterMeterSummaryInfoViewer.aspx, which InitView passes to
            // OpenWindow.
            get { return PagePath + "/" + m_WATERMETERSUMMARYINFOVIEWERPAGEURL; }
        }

        /// <summary>
        ///      Work out which state values are needed to clean up.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Base cleanup runs first, then this applet's own keys are removed so a later InitView
            // starts from fresh values.
            base.CleanUpStateSettings();

            // m_MULTIPLEMETER is declared among the control names but is used as a state key, so
            // it is cleared together with the others.
            ClearStateValue(m_MULTIPLEMETER);
            ClearStateValue(m_SVDualMeterRegisterConfiguration);
            ClearStateValue(m_SVStartDate);
            ClearStateValue(m_SVStopDate);
            ClearStateValue(m_SVAccountKey);
            ClearStateValue(m_SVAddressKey);
            ClearStateValue(m_SVPositionKey);
        }

        /// <summary>
        /// Sets thedefault values for the moniker on this applet
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = Result.Success;
            // The base result replaces the initial Success rather than being combined with it.
            result = base.SetDefaultValues();

            // Every other method finds the meter by the m_ASSET id; InitView later sets its
            // AssetKey, and RenderPageControls loads it.
            CompList.Add(NewComponent(m_WATERMETERMoniker, Context.CurrentUser), m_ASSET);

            //collection
            IMeterReadingCollection meterReadings = NewComponent(m_METERREADINGSMoniker, Context.CurrentUser) as IMeterReadingCollection;
            // If the moniker does not resolve to IMeterReadingCollection, the collection is left
            // out and no error is reported.
            if (meterReadings != null)
            {
                CompList.Add(meterReadings, m_WATERMETERREADINGS);
            }

            return result;
        }

        /// <summary>
        /// Stores the primary key of the return type.
        /// </summary>
        public Result InitView(object p_objKey)
        {
            Result result = Result.Success;

            // Single-meter mode, so RenderPageControls adds no navigation buttons.
            result += InitView(p_objKey, false);

            return result;
        }

        public Result InitView(object p_objKey, bool p_bMultiple)
        {
            Result result = Result.Success;

            // Default dates mean no range; LoadMeterReadingGrid later replaces them with the
            // meter's installed date and the current time plus one day.
            result += InitView(p_objKey, NullDefault.DateTimeDefault, NullDefault.DateTimeDefault, p_bMultiple);

            return result;
        }

        /// <summary>
        /// Stores the primary key of the return type.
        /// </summary>
        public Result InitView(object p_objKey, DateTime startDate, DateTime stopDate, bool p_bMultiple)
        {
            // Zero address, position and account keys send LoadMeterReadingGrid to the collection
            // query instead of the location SQL.
            return InitView(p_objKey, startDate, stopDate, p_bMultiple, 0, 0, 0);
        }

        /// <summary>
        /// Initialise the view with start and stop date, addresskey used for current or previous position data. 
        /// </summary>
        public Result InitView(object p_objKey, DateTime startDate, DateTime stopDate, bool p_bMultiple, int addressKey, int position, int accountKey)
        {
            Result result = Result.Success;
            // Without this permission nothing is stored, no window opens, and Success is still
            // returned.
            if (CurrentUser.HasAccess(47344))
            {
                // The base registers the key against the m_ASSET component before the view options
                // are written to state.
                base.InitInfoViewer(p_objKey, m_ASSET);

                // These values must exist before LoadMeterReadingGrid runs, because it casts the
                // dates and reads the keys straight from state.
                SaveStateValue(m_SVAccountKey, accountKey);
                SaveStateValue(m_MULTIPLEMETER, p_bMultiple);
                SaveStateValue(m_SVStartDate, startDate);
                SaveStateValue(m_SVStopDate, stopDate);
                SaveStateValue(m_SVAddressKey, addressKey);
                SaveStateValue(m_SVPositionKey, position);

                // p_objKey must be a boxed int; any other type throws InvalidCastException here.
                int waterMeterKey = (int)p_objKey;
                IWaterMeter waterMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
                if (waterMeter != null)
                {
                    // Only the key is set here; the meter itself is loaded later, in
                    // RenderPageControls.
                    waterMeter.AssetKey = waterMeterKey;
                }

                if (result.IsSuccess)
                {
                    // work out if the meter has a dual register configuration
                    IWaterMeter loadedMeter = (IWaterMeter)NewComponent(m_WATERMETERMoniker, CurrentUser);
                    // A separate meter component is loaded so the dual-register flag can be stored
                    // before the page renders.
                    if (loadedMeter != null)
                    {
                        loadedMeter.AssetKey = waterMeterKey;
                        result += loadedMeter.LoadByKey();
                    }

                    if (result.IsSuccess)
                    {
                        // The stored flag decides, in LoadMeterReadingGrid, whether usage columns
                        // show compound values and whether the high reading column is shown.
                        SaveStateValue(m_SVDualMeterRegisterConfiguration, loadedMeter.UnitType.Configuration.Equals(MeterRegisterConfig.Dual));
                    }

                    // Opens the page at 870 by 750. This runs even when the meter load failed;
                    // only saving the flag is skipped.
                    result += OpenWindow(PageUrl, 870, 750);
                }
            }

            return result;
        }

        /// <summary>
        /// First step to initiallize the screen goes here.
        /// </summary>
        /// <returns>Success or failure of the operation</returns>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            result += base.InitialLoad();

            if (result.IsSuccess)
            {
                // Passing true makes RenderPageControls read the multiple-meter flag and add the
                // navigation buttons, which happens only on this first render.
                result += RenderPageControls(true);
            }

            return result;
        }

        /// <summary>
        /// Second step to initiallize the screen goes here.
        /// </summary>
        /// <param name="p_objAssetKey"></param>
        /// <param name="p_bwindowClosed"></param>
        /// <returns></returns>
        public override Result InfoNextButtonClicked(Object p_objAssetKey, bool p_bwindowClosed)
        {
            Result result = Result.Success;
            // The base moves the view to the next key and replaces the starting Success with its
            // own result.
            result = base.InfoNextButtonClicked(p_objAssetKey, p_bwindowClosed);
            if (result.IsSuccess)
            {
                string meterStr = p_objAssetKey.ToString();
                // An empty key string skips re-rendering; passing false keeps the navigation
                // buttons from being added a second time.
                if (meterStr.Length > 0)
                {
                    result += this.RenderPageControls(false);
                }
            }

            return result;
        }

 
        /// <summary>
        /// Run this function after the button clicked
        /// </summary>
        /// <param name="p_objAssetKey"></param>
        /// <returns></returns>
        public override Result InfoPreviousButtonClicked(Object p_objAssetKey, bool p_bwindowClosed)
        {
            Result result = Result.Success;
            // The base moves the view to the previous key, and the page is re-rendered under the
            // same rules as for the next button.
            result = base.InfoPreviousButtonClicked(p_objAssetKey, p_bwindowClosed);
            if (result.IsSuccess)
            {
                string meterStr = p_objAssetKey.ToString();
                if (meterStr.Length > 0)
                {
                    result += this.RenderPageControls(false);
                }
            }

            return result;
        }


        /// <summary>
        /// Open Mange Meter Reading screen 
        /// </summary>
        /// <returns></returns>
        public Result OnAddMeterReading()
        {
            Result result = Result.Success;
            // If no meter is registered, nothing opens and Success is returned.
            IWaterMeter waterMeter = this.CompList.GetByID(m_ASSET) as IWaterMeter;
            if (waterMeter != null)
            {
                string code = waterMeter.UnitType.Code;
                int iKey = waterMeter.AssetKey;
                // Reading key 0 asks the popup for a new reading; OnMeterReadingPopupClose
                // rebuilds the grid when the popup closes.
                result = this.CallChildApplet(m_MeterReadingPopupMoniker, new EventDelegate(this.OnMeterReadingPopupClose), iKey, 0);
            }
            return result;
        }

        /// <summary>
        /// Open Mange Meter Reading screen to modify existing reading
        /// </summary>
        /// <param name="p_iReadingKey"></param>
        /// <returns></returns>
        public Result OnEditMeterReading(int p_iReadingKey)
        {
            Result result = Result.Success;
            IWaterMeter waterMeter = this.CompList.GetByID(m_ASSET) as IWaterMeter;
            if (waterMeter != null)
            {
                string code = waterMeter.UnitType.Code;
                int iKey = waterMeter.AssetKey;
                // Passes the selected reading key so the popup edits that reading; the same close
                // callback rebuilds the grid.
                result = this.CallChildApplet(m_MeterReadingPopupMoniker, new EventDelegate(this.OnMeterReadingPopupClose), iKey, p_iReadingKey);
            }
            return result;
        }

        /// <summary>
        /// delete Meter reading
        /// </summary>
        /// <returns></returns> 
        public Result OnDeleteMeterReading()
        {
            Result result = Result.Success;
            // A fresh reading component is loaded by key so Delete acts on the stored record.
            IMeterReading meterReading = this.NewComponent(m_METERREADINGMoniker, this.CurrentUser) as IMeterReading;
            if (meterReading != null)
            {
                // The grid's posted state, looked up under its decorated name, carries the keys
                // the user marked for deletion.
                GridState gridState = base.GetControlValue(GetDecoratedName(m_METERREADINGGrid)) as GridState;
                if (gridState != null)
                {
                    // Only the first deleted key is handled. With none, nothing is deleted and the
                    // grid is still reloaded below.
                    if (gridState.DeletedKeys.Count > 0)
                    {
                        meterReading.ReadingKey = Converter.CastToInt(gridState.DeletedKeys[0]);
                        result += meterReading.LoadByKey();
                        if (result.IsSuccess)
                        {
                            // A successful load flagged as no data found means the reading no
                            // longer exists, so Delete is skipped.
                            if (!result.IsNoDataFound)
                            {
                                result += meterReading.Delete();
                                if (!result.IsSuccess)
                                {
                                    // After a failed delete the grid is reloaded here, because the
                                    // reload at the end runs only when the result is still
                                    // successful.
                                    result += this.LoadMeterReadingGrid();
                                }
                            }
                        }
                        else
                        {
                            result += new Result(this, ResultCodesApplet.FAILOperation, ResultSeverity.Error, "Unable to load Meter Reading by key in OnDeleteMeterReading().");
                        }
                    }
                }
                else
                {
                    result += new Result(this, ResultCodesApplet.FAILOperation, ResultSeverity.Error, "Could not able to get GridState in OnDeleteMeterReading().");
                }
            }
            // Also reached when the reading component could not be created, in which case the grid
            // is just reloaded.
            if (result.IsSuccess)
            {
                result += this.LoadMeterReadingGrid();
            }
            return result;
        }

        /// <summary>
        /// Load Meter Reading in grid in screen.
        /// </summary>
        /// <returns></returns>
        public Result LoadMeterReadingGrid()
        {
            //initialize
            Result result = Result.Success;
            // A new collection on each call means rows never build up across reloads.
            IMeterReadingCollection meterReadingCol = this.NewComponent(m_METERREADINGSMoniker, this.CurrentUser) as IMeterReadingCollection;
            NewComponent<IAccountServicePositionCollection>();
            // An empty table with the grid's columns; if no readings are found, the grid receives
            // no rows.
            DataTable dtMeterReading = InitializeDataTable();

            IWaterMeter waterMeter = this.CompList.GetByID(m_ASSET) as IWaterMeter;
            // Throws instead of returning a failed Result, so callers need the meter that
            // SetDefaultValues registers.
            if (waterMeter == null)
            {
                throw new InvalidOperationException("Water meter must be provided to load readings grid");
            }

            int waterMeterKey = waterMeter.AssetKey;

            // These values are unboxed directly, so a missing state value throws here.
            DateTime readingStartDate = (DateTime)GetStateValue(m_SVStartDate);
            DateTime readingStopDate = (DateTime)GetStateValue(m_SVStopDate);

            // Open bounds are filled in. For example, with no stop date a view at noon on day 5
            // uses noon on day 6 as the end, so readings taken today are included.
            if (readingStartDate == NullDefault.DateTimeDefault)
            {
                readingStartDate = waterMeter.InstalledDate;
            }
            if (readingStopDate == NullDefault.DateTimeDefault)
            {
                readingStopDate = DateTime.Now.AddDays(1);
            }

            // A missing account key counts as 0, which selects the collection query in the else
            // branch.
            int accountKey = GetStateValue(m_SVAccountKey) == null ? 0 : GetStateValue<int>(m_SVAccountKey);
            if (accountKey > 0)
            {
                int addressKey = GetStateValue<int>(m_SVAddressKey);
                int position = GetStateValue<int>(m_SVPositionKey);

                // When an account is set but the address key is 0 or 1, no query runs and the grid
                // stays empty.
                if (addressKey > 1)
                {
                    DBParameterCollection parms = new DBParameterCollection();
                    parms.Add(new DBParameter("@CompKey", waterMeterKey, System.Data.DbType.Int32));
                    parms.Add(new DBParameter("@AddrKey", addressKey, System.Data.DbType.Int32));
                    parms.Add(new DBParameter("@Position", position, System.Data.DbType.Int32));
                    parms.Add(new DBParameter("@StartDate", readingStartDate, System.Data.DbType.Date));
                    parms.Add(new DBParameter("@EndDate", readingStopDate, System.Data.DbType.Date));

                    // Keeps readings whose meter has a location row with the given address and
                    // position, within the inclusive date range; all values are bound as
                    // parameters.
                    string sqlQuery = @"select MeterReading.* from AssetManagement_Water.MeterReading MeterReading
inner join AssetManagement.AssLoc Loc on Loc.CompKey = MeterReading.CompKey
where MeterReading.CompKey = @CompKey
and Loc.AddrKey = @AddrKey
and Loc.Position = @Position
and MeterReading.Readdttm >= @StartDate
and MeterReading.Readdttm <= @EndDate";

                    DataSet ds = new DataSet();
                    result += DataServices.ExecSQL(CurrentUser.GetProvider(), sqlQuery, parms, ref ds);
                    if (result.IsSuccess && ds.Tables.Count > NullDefault.IntDefault)
                    {
                        // Plain assignment: the mapping result replaces the accumulated result.
                        result = DataSetMapper.MapToComponentCollection(ds, meterReadingCol);
                    }
                }
            }
            else
            {
                if (result.IsSuccess)
                {
                    // With no account key, the collection loads the meter's readings for the date
                    // range.
                    result += meterReadingCol.GetWaterMeterReadings(waterMeterKey, readingStartDate, readingStopDate);
                }
            }

            if (result.IsSuccess && meterReadingCol.Count > 0)
            {
                // Names are cached by upper-cased employee ID, so IDs that differ only in case
                // share the first name seen.
                Dictionary<string, string> dicEmployees = new Dictionary<string, string>();

                foreach (IMeterReading current in meterReadingCol)
                {
                    if (!dicEmployees.ContainsKey(current.ReadBy.EmployeeID.ToUpper()))
                    {
                        dicEmployees.Add(current.ReadBy.EmployeeID.ToUpper(), current.ReadBy.Name);
                    }

                    // Readings dated before the start are left out even if the query returned
                    // them; the stop date is not checked again here.
                    if (current.ReadingDateTime >= readingStartDate)
                    {
                        // The values must follow InitializeDataTable's column order exactly,
                        // because the row is filled from an object array by position.
                        dtMeterReading.Rows.Add(new object[]
                        {
                            current.ReadingKey, 
                            current.ReadingDateTime, 
                            dicEmployees[current.ReadBy.EmployeeID.ToUpper()], 
                            current.Source.Code, 
                            current.Reason.Code, 
                            current.HighReading,
                            current.Reading, 
                            GetStateValue<bool>(m_SVDualMeterRegisterConfiguration) ? current.CompoundUsage : current.Usage, 
                            GetStateValue<bool>(m_SVDualMeterRegisterConfiguration) ? current.CompoundBillableUsage : current.BillableUsage,
                            current.IsNoRead,
                            current.IsAudit, 
                            current.ReaderCode.Code,
                            current.ProblemCode.Code, 
                            current.IsEstimate, 
                            current.IsInitial,
                            current.IsFinal,
                            current.IsCycle, 
                            current.IsReadyToBill, 
                            current.IsCorrected, 
                            current.FieldNotes,
                            current.Inspection
                         });
                    }
                }
            }

            if (result.IsSuccess)
            {
                // When the grid control is found, dual-register meters get Reading renamed to Low
                // Reading and the high column shown before the data is bound.
                Grid lstMeterReading = (Grid)FindControl(m_METERREADINGGrid);
                if (lstMeterReading != null)
                {
                    if (GetStateValue<bool>(m_SVDualMeterRegisterConfiguration))
                    {
                        lstMeterReading.Columns["gcReading"].DisplayName = "Low Reading";
                        lstMeterReading.Columns["gcHighReading"].HideAlways = false;
                    }

                    lstMeterReading.AddData(dtMeterReading, false);
                }
                else
                {
                    // When the control is not found, the rows go into the grid's stored GridState,
                    // which is cleared first so earlier rows do not remain.
                    String gridName = GetDecoratedName(m_METERREADINGGrid);
                    if (gridName != null)
                    {
                        GridState gridState = GetControlValue(gridName) as GridState;
                        if (gridState != null)
                        {
                            gridState.ClearData();
                            gridState.AddData(dtMeterReading, false);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Initialise the grid columns for data binding
        /// </summary>
        /// <returns></returns>
        private DataTable InitializeDataTable()
        {
            // The column names are the grid's column ids, such as gcReading and gcHighReading,
            // which LoadMeterReadingGrid also refers to directly.
            DataTable dtMeterReading = new DataTable();

            dtMeterReading.Columns.Add("gcReadingKey", typeof(int));
            dtMeterReading.Columns.Add("gcReadingDate", typeof(DateTime));
            dtMeterReading.Columns.Add("gcReadBy", typeof(string));
            dtMeterReading.Columns.Add("gcSource", typeof(string));
            dtMeterReading.Columns.Add("gcReason", typeof(string));
            dtMeterReading.Columns.Add("gcHighReading", typeof(double));
            dtMeterReading.Columns.Add("gcReading", typeof(double));
            dtMeterReading.Columns.Add("gcUsage", typeof(double));
            dtMeterReading.Columns.Add("gcBillable", typeof(double));
            dtMeterReading.Columns.Add("gcNoRead", typeof(bool));
            dtMeterReading.Columns.Add("gcAudit", typeof(bool));
            dtMeterReading.Columns.Add("gcReaderCode", typeof(string));
            dtMeterReading.Columns.Add("gcProblemCode", typeof(string));
            dtMeterReading.Columns.Add("gcEstimate", typeof(bool));
            dtMeterReading.Columns.Add("gcInitial", typeof(bool));
            dtMeterReading.Columns.Add("gcFinal", typeof(bool));
            dtMeterReading.Columns.Add("gcCycle", typeof(bool));
            dtMeterReading.Columns.Add("gcReadyToBill", typeof(bool));
            dtMeterReading.Columns.Add("gcCorrected", typeof(bool));
            dtMeterReading.Columns.Add("gcFieldNotes", typeof(string));
            dtMeterReading.Columns.Add("gcInspection", typeof(int));

            return dtMeterReading;
        }

        /// <summary>
        /// Narrow the reading start and stop dates to the service position, widened by its move in and move out readings
        /// </summary>
        /// <param name="position"></param>
        /// <param name="readingStartDate"></param>
        /// <param name="readingStopDate"></param>
        /// <returns></returns>
        private Result ResetStartStopDates(IAccountServicePosition position, ref DateTime readingStartDate, ref DateTime readingStopDate)
        {
            // The start is moved up to the position's start, then back to the move-in reading's
            // date if that is earlier; the stop is moved the same way using the move-out reading.
            // For example, range days 1 to 365, position days 60 to 180, and a move-in read on day
            // 58 give days 58 to 180.
            Result result = Result.Success;

            // Acts only when the position has a start date and the range begins on or before it.
            if (position.StartDateTime != NullDefault.DateTimeDefault && readingStartDate <= position.StartDateTime)
            {
                readingStartDate = position.StartDateTime;
                // Only reading keys above 1 are loaded; a load failure is added to the result, but
                // the IsLoaded check leaves the date unchanged.
                if (position.MoveInReading > 1)
                {
                    IMeterReading moveRead = ServerApplication.NewComponent<IMeterReading>();
                    moveRead.ReadingKey = position.MoveInReading;
                    result += moveRead.LoadByKey();
                    if (moveRead.IsLoaded && moveRead.ReadingDateTime < readingStartDate)
                    {
                        readingStartDate = moveRead.ReadingDateTime;
                    }
                }
            }
            // Mirrors the start handling: acts only when the position has a stop date and the
            // range ends on or after it.
            if (position.StopDateTime != NullDefault.DateTimeDefault && readingStopDate >= position.StopDateTime)
            {
                readingStopDate = position.StopDateTime;
                IMeterReading moveRead = ServerApplication.NewComponent<IMeterReading>();
                if (position.MoveOutReading > 1)
                {
                    moveRead.ReadingKey = position.MoveOutReading;
                    result += moveRead.LoadByKey();
                    if (moveRead.IsLoaded && moveRead.ReadingDateTime > readingStopDate)
                    {
                        readingStopDate = moveRead.ReadingDateTime;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// reload datagrid after pop up window close
        /// </summary>
        /// <param name="p_objMeterReading"></param>
        /// <returns></returns>
        public Result OnMeterReadingPopupClose(params object[] p_objMeterReading)
        {
            Result result = Result.Success;
            //load grid
            result += LoadMeterReadingGrid();
            return result;
        }

        /// <summary>
        /// This applet launch the high water register infoview applet
        /// </summary>        
        public Result OpenHighWaterRegisterInfoViewerApplet()
        {
            Result result = Result.Success;

            IWaterMeter waterMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (waterMeter != null)
            {
                // Opens only for a high register key above 1. Otherwise Success is returned and
                // nothing opens; no close callback is given, so the grid is not reloaded.
                if (waterMeter.HighRegister.AssetKey > 1)
                {
                    result += CallChildApplet(m_WATERREGISTEINFOVIEWERAPPLETMoniker, null, waterMeter.HighRegister.AssetKey);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Water Meter Asset Component in OpenHighWaterRegisterInfoViewerApplet().");
            }

            return result;
        }

        /// <summary>
        /// This applet launch the low water register infoview applet
        /// </summary>
        /// <returns></returns>
        public Result OpenWaterRegisterInfoViewerApplet()
        {
            Result result = Result.Success;

            IWaterMeter waterMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (waterMeter != null)
            {
                // Same rule as the high register button, applied to the low register key.
                if (waterMeter.LowRegister.AssetKey > 1)
                {
                    result += CallChildApplet(m_WATERREGISTEINFOVIEWERAPPLETMoniker, null, waterMeter.LowRegister.AssetKey);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Water Meter Asset Component in OpenWaterRegisterInfoViewerApplet().");
            }

            return result;
        }

        /// <summary> -
        /// This applet launch the Water meter info viewer applet passing in the water meter key parameter.
        /// </summary>        
        public Result OpenWaterMeterInfoViewerApplet()
        {
            Result result = Result.Success;

            IWaterMeter waterMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (waterMeter != null)
            {
                // Opens the meter's own viewer with its key; no close callback is given, so
                // nothing is refreshed afterwards.
                result += CallChildApplet(m_WATERMETERINFOVIEWERAPPLETMoniker, null, waterMeter.AssetKey);
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Water Meter Asset Component in OpenWaterMeterInfoViewerApplet().");
            }

            return result;
        }

        /// <summary>
        /// Loads the meter again from its key on each call, then sets the dial controls, the
        /// navigation bar, the configuration text and the register labels, and last reloads the
        /// grid. Each step runs only if all earlier steps succeeded.
        /// </summary>
        private Result RenderPageControls(bool p_bInitialLoad)
        {
            Result result = Result.Success;

            IWaterMeter waterMeter = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (waterMeter != null)
            {
                result += waterMeter.LoadByKey();
                if (result.IsSuccess)
                {
                    // Dual meters show the low and high dial-count controls, and other meters hide
                    // them, through commands queued on the page.
                    if (waterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.Dual))
                    {
                        result += this.Page.AddCommand(new CmdSetControlAttribute("lblLowRegisterNumberOfDials", "Visible", true));
                        result += this.Page.AddCommand(new CmdSetControlAttribute("ebHighRegisterNumberOfDials", "Visible", true));
                        result += this.Page.AddCommand(new CmdSetControlAttribute("lblHighRegisterNumberOfDials", "Visible", true));
                    }
                    else
                    {
                        result += this.Page.AddCommand(new CmdSetControlAttribute("lblLowRegisterNumberOfDials", "Visible", false));
                        result += this.Page.AddCommand(new CmdSetControlAttribute("ebHighRegisterNumberOfDials", "Visible", false));
                        result += this.Page.AddCommand(new CmdSetControlAttribute("lblHighRegisterNumberOfDials", "Visible", false));
                    }
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Water Meter Asset Component in RenderPageControls().");
            }

            if (result.IsSuccess)
            {
                // Work out if we're showing multiple meters.
                bool p_bMultiple = false;
                // The multiple-meter flag is read only on the initial load; a missing flag is an
                // error and stops the rest of rendering, including the grid.
                if (p_bInitialLoad)
                {
                    object stateMultiple = GetStateValue(m_MULTIPLEMETER);
                    if (stateMultiple != null)
                    {
                        p_bMultiple = (bool)stateMultiple;
                        if (p_bMultiple)
                        {
                            result += this.SetupNavigationBar();
                        }
                    }
                    else
                    {
                        result += new Result(this, ResultCodesApplet.NULLComponent, ResultSeverity.Error, "Null Water Meter Multiple object in RenderPageControls().");
                    }
                }
            }

            if (result.IsSuccess)
            {
                // work out if we need to show dual meter register columns
                bool foundConfiguration = false;
                // Looks for the enum value whose name matches the meter's configuration and shows
                // its display text; if none matches, the box is emptied.
                EnumerationUtil eUtil = ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(Welririx.AssetManagement.MeterRegisterConfig));
                foreach (Enum enCfg in eUtil)
                {
                    string enumName = Converter.CastToString(enCfg);
                    if (enumName.Equals(waterMeter.UnitType.Configuration.ToString()))
                    {
                        string displayTxt = eUtil.GetDisplayText(enCfg);
                        result += base.SetControlValueContaining(m_CONFIGURATIONEditBox, displayTxt);
                        foundConfiguration = true;
                        break;
                    }

                }

                if (!foundConfiguration)
                {
                    result += base.SetControlValueContaining(m_CONFIGURATIONEditBox, string.Empty);
                }
            }

            if (result.IsSuccess)
            {
                // Labels found in the control tree are set directly; otherwise the same change is
                // sent by control id through the base setters.
                Label lblLowRegister = (Label)FindControl(m_LowRegisterLabel);
                Label lblHighRegister = (Label)FindControl(m_HighRegisterLabel);

                if (waterMeter.UnitType.Configuration.Equals(MeterRegisterConfig.Dual))
                {
                    //low register always show even for dual register config
                    if (lblLowRegister != null)
                    {
                        lblLowRegister.Text = "Low Register";
                    }
                    else
                    {
                        result += base.SetControlValueContaining(m_LowRegisterLabel, "Low Register");
                    }

                    //show high register header as well.
                    if (lblHighRegister != null)
                    {
                        lblHighRegister.IsVisible = true;
                    }
                    else
                    {
                        result += base.SetControlAttribute(m_HighRegisterLabel, "Visible", true);
                    }
                }
                else
                {
                    //normal register name as just "Register"
                    if (lblLowRegister != null)
                    {
                        lblLowRegister.Text = "Register";
                    }
                    else
                    {
                        result += base.SetControlValueContaining(m_LowRegisterLabel, "Register");
                    }

                    //hide high register
                    if (lblHighRegister != null)
                    {
                        lblHighRegister.IsVisible = false;
                    }
                    else
                    {
                        result += base.SetControlAttribute(m_HighRegisterLabel, "Visible", false);
                    }
                }
            }

            if (result.IsSuccess)
            {
                // The grid is filled last, so it uses the dual-register flag and the state values
                // already in place.
                result += this.LoadMeterReadingGrid();
            }

            return result;
        }

        /// <summary>
        /// Add the navigation bar
        /// </summary>
        private Result SetupNavigationBar()
        {
            Result result = Result.Success;

            // Called only from the initial render when the multiple flag is set, so the buttons
            // are added once per page.
            NavigationBar nbWaterMeterSummaryInfo = this.FindControl(m_WATERMETERSUMMARYINFONavigationBar) as NavigationBar;
            if (nbWaterMeterSummaryInfo != null)
            {
                Button btnFirst = new Button();
                if (btnFirst != null)
                {
                    btnFirst.PredefinedType = Button.PredefinedButtons.First;
                    // First and Previous are inserted at positions 0 and 1, ahead of the bar's
                    // existing items, so the base next/previous handlers can move between meters.
                    nbWaterMeterSummaryInfo.Items.AddButtonAt(0, btnFirst);
                }
                Button btnPrevious = new Button();
                if (btnPrevious != null)
                {
                    btnPrevious.PredefinedType = Button.PredefinedButtons.Previous;
                    nbWaterMeterSummaryInfo.Items.AddButtonAt(1, btnPrevious);
                }
            }
            else
            {
                result += new Result(this, ResultCodesApplet.NOTFOUNDControl, ResultSeverity.Error, "Null navigation bar in SetupNavigationBar().");
            }

            return result;
        }

        /// <summary>
        /// Codes attached to the error Results built in this class, for example FAILOperation for
        /// delete problems, NULLComponent for a missing meter and NOTFOUNDControl for a missing
        /// navigation bar.
        /// </summary>
        public struct ResultCodesApplet
        {
            public const long NOWaterMeter = 0;
            public const long FAILOperation = 1;
            public const long NULLComponent = 2;
            public const long NOTFOUNDControl = 3;
        }

    }
}
