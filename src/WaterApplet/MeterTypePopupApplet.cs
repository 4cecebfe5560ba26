/*
 * Runs a modal search over water meter type codes and lets the user add or edit them from the
 * result grid. InitView stores the caller's meter type code in session under a key scoped to the
 * view instance, and CleanUpStateSettings removes it again. InitialLoad sets up the grid for
 * non-inline editing, takes its access ids from the CodeDefAccess configuration and binds its add,
 * change and double-click events to rules. Add and change open WaterMeterTypeApplet, and the
 * search is rerun when that child returns values. PerformSearch narrows the results with prefix
 * filters taken from the code and description boxes.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Search;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.ConfigurationNew.Derived.CodeDefAccess;
using Welririx.Core.ConfigurationNew;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    public class MeterTypePopupApplet : SearchApplet
    {
        protected string SessionMeterTypeCode
        {
            // Prefixing with VContext.InstanceId gives each view instance its own session key; for
            // example, instance "7" uses "7_METERTYPECODE".
            get { return VContext.InstanceId + "_METERTYPECODE"; }
        }

        public MeterTypePopupApplet()
        {}

        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            // Removal is guarded, so a missing session or an already cleared key is skipped.
            if (VContext.Session != null && VContext.Session[SessionMeterTypeCode] != null)
            {
                VContext.Session.Remove(SessionMeterTypeCode);
            }
        }

        /// <summary>
        /// InitView
        /// </summary>
        public Result InitView(bool p_IsModal, string p_MeterTypeCode)
        {
            Result result = Result.Success;
            // The code is stored before the base InitView runs, so it is already in session for
            // the rest of initialization.
            VContext.Session[SessionMeterTypeCode] = p_MeterTypeCode;
            result += InitView(p_IsModal);
            return result;
        }
        /// <summary>
        /// InitView
        /// </summary>
        public Result InitView(bool p_IsModal)
        {
            Result result = Result.Success;
            result += base.InitView(p_IsModal, true);
            return result;
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            result += base.InitialLoad();

            Grid grid = (Grid)FindControl("sGrid");

            // Grid setup is skipped when sGrid is not found, and the base load result is still
            // returned.
            if (grid != null)
            {
                grid.CanAdd = true;
                grid.CanDelete = true;
                grid.CanEdit = true;

                String applicationID = "AssetManagement.Water";
                String codeDef = "WaterMeterType";
                CodeDefAccessConfig codeDefAccess = (CodeDefAccessConfig)ServerApplication.ConfigContext.GetConfig("CodeDefAccess");

                // Add, edit and delete rights come from the CodeDefAccess configuration entry for
                // the AssetManagement.Water application and the WaterMeterType code definition.
                grid.AddAccessID = codeDefAccess.GetAddAccessId(applicationID, codeDef);
                grid.EditAccessID = codeDefAccess.GetEditAccessId(applicationID, codeDef);
                grid.DeleteAccessID = codeDefAccess.GetDeleteAccessId(applicationID, codeDef);

                grid.InlineEdit = false;
                // These are rule ids: row add and row change route to OnMeterTypeAdd and
                // OnMeterTypeChange below, and a double click selects the record.
                grid.OnDoubleClickRuleId = "SelectRecord";
                grid.OnRowAddRuleId = "OnMeterTypeAdd";
                grid.OnRowChangeRuleId = "OnMeterTypeChange";
                grid.KeyColumn = "PrimaryColumn";
            }

            return result;
        }

        protected override Result PerformSearch(DBOperativeCollection p_WhereClauses, bool p_IsSubstitute)
        {
            Result result = Result.Success;

            String applicationID = "AssetManagement.Water";
            String codeDef = "WaterMeterType";

            // A null filter list is replaced with an empty one. Otherwise a first clause whose
            // value is an empty string is dropped so that a blank criterion does not reach the
            // query, while a first clause with a null value is kept.
            if (p_WhereClauses == null)
            {
                p_WhereClauses = new DBOperativeCollection();
            }
            else if (p_WhereClauses.Count > 0 && p_WhereClauses[0].Value != null && p_WhereClauses[0].Value.CastToString().Length <= 0)
            {
                p_WhereClauses.RemoveAt(0);
            }

            if (p_WhereClauses != null)
            {
                string ebMeterCode;
                string ebMeterCode_Value;
                DBOperativeCollection wc;

                ebMeterCode = GetDecoratedName("ebMeterCode");

                if (ebMeterCode != null)
                {
                    ebMeterCode_Value = GetControlValue(ebMeterCode).CastToString();

                    // Each non-empty box adds a BeginsWith clause nested with AND. For example,
                    // "AB" in ebMeterCode limits rows to codes starting with AB, and an empty box
                    // adds nothing.
                    if (ebMeterCode_Value.Length > 0)
                    {
                        wc = new DBOperativeCollection();
                        wc.Add(new IDOperativeByCommonID(applicationID, codeDef + ".Code", ComparisonOperator.BeginsWith, ebMeterCode_Value));
                        p_WhereClauses.Add(new IDOpNestCollection(wc, Concatinator.AND, Concatinator.None));
                    }
                }

                string ebDescription;
                string ebDescription_Value;

                ebDescription = GetDecoratedName("ebDescription");

                if (ebDescription != null)
                {
                    ebDescription_Value = GetControlValue(ebDescription).CastToString();

                    if (ebDescription_Value.Length > 0)
                    {
                        wc = new DBOperativeCollection();
                        wc.Add(new IDOperativeByCommonID(applicationID, codeDef + ".Description", ComparisonOperator.BeginsWith, ebDescription_Value));
                        p_WhereClauses.Add(new IDOpNestCollection(wc, Concatinator.AND, Concatinator.None));
                    }
                }

                result += base.PerformSearch(p_WhereClauses, p_IsSubstitute);
            }

            return result;
        }

        public Result OnMeterTypeAdd()
        {
            Result result = Result.Success;
            // An empty key is passed for a new type, while OnMeterTypeChange passes the key of the
            // chosen row.
            result = CallChildApplet("Welririx.AssetManagement.Water.WaterMeterTypeApplet", new EventDelegate(OnMeterTypePopupClosed), new object[] { "" });
            return result;
        }

        public Result OnMeterTypeChange(string p_Key)
        {
            Result result = Result.Success;
            result += CallChildApplet("Welririx.AssetManagement.Water.WaterMeterTypeApplet", new EventDelegate(OnMeterTypePopupClosed), new object[] { p_Key});
            return result;
        }

        public Result OnMeterTypePopupClosed(params object[] p_Values)
        {
            Result result = Result.Success;
            // The grid is refreshed only when the child returned values; closing with none leaves
            // the current results in place.
            if (p_Values.Length > 0)
            {
                result = base.PerformSearch();
            }
            return result;
        }

        private Result DisplayMessage(string p_sMsgID, CmdShowMessageBox.MessageBoxType p_msgType)
        {
            Result result = Result.Success;
            String msg = NullDefault.StringDefault;

            if (ServerApplication.Strings != null)
            {
                // When ServerApplication.Strings is null, no lookup happens and msg keeps its
                // default.
                result += ServerApplication.Strings.LoadLocalString(ref msg, this, p_sMsgID);
            }

            // A message box opens only after a successful lookup that produced non-empty text.
            if (result.IsSuccess && msg != null && msg.Length > 0)
            {
                result += OpenMessageBox(msg, p_msgType);
            }

            return result;
        }

        public struct ResultCodesApplet
        {	
            public const long NULLComponent = 0;
        }
    }
}
