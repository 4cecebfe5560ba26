/*
 * Hosts a water meter's register controls inside a containing applet. The abstract base keeps a
 * WaterMeter component in CompList, loads the meter or its low and high registers by key when the
 * view opens, and writes the register keys into the parent applet's component on validation. An
 * InitViewEx overload must run before InitialLoad, because it stores the DISCANEDIT flag that
 * InitialLoad reads; CleanUpStateSettings clears that flag. The two subclasses differ only in the
 * user control they render, and OnValidate tells them apart by the single-register name in
 * PageUrl.
 */
using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Error;
using Welririx.UI.Web.Controls;
using Welririx.Exceptions;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
    public abstract class WMTR_RegistersApplet : ContainedVisualApplet
    {
        /// <summary>
        /// Registration ID of the meter in CompList; every lookup in this class uses it.
        /// </summary>
        private const string m_ASSET = "WaterMeter";
        protected override Result SetDefaultValues()
        {
            Result theResult = Result.Success;
            theResult = base.SetDefaultValues();

            IWaterMeter wtr = (IWaterMeter)NewComponent("Welririx.AssetManagement.Water.WaterMeter");
            // If NewComponent returns null, nothing is registered and the later GetByID null
            // checks skip all meter work.
            if (wtr != null)
            {
                CompList.Add(wtr, m_ASSET);
            }
            return theResult;
        }

        public Result InitViewEx(System.Object key, UserControlContainer ucc, Object AssetKey, bool DisCanEdit)
        {
            Result theResult = Result.Success;
            // Saved in state so that InitialLoad can cast it back to bool and apply it to both
            // register controls.
            SaveStateValue("DISCANEDIT", DisCanEdit);
            //Get the water meter
            IWaterMeter wtr = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (wtr != null)
            {
                // AssetKey is unboxed directly, so it must be a boxed int; a null throws
                // NullReferenceException and any other type throws InvalidCastException.
                wtr.AssetKey = (int)AssetKey;
                theResult = wtr.LoadByKey();
            }
            theResult = base.InitViewEx(key, ucc);
            return theResult;
        }

        /// <summary>
        /// Same as the previous overload, except that the base locates the view by string id
        /// instead of by a UserControlContainer.
        /// </summary>
        public Result InitViewEx(System.Object key, string id,  Object AssetKey, bool DisCanEdit)
        {
            Result theResult = Result.Success;
            SaveStateValue("DISCANEDIT", DisCanEdit);
            //Get the water meter
            IWaterMeter wtr = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (wtr != null)
            {
                wtr.AssetKey = (int)AssetKey;
                theResult = wtr.LoadByKey();
            }
            theResult = base.InitViewEx(key, id);
            return theResult;
        }
        
        /// <summary>
        /// Loads the low and high registers by their own keys instead of loading the meter. Both
        /// keys must be boxed ints, and LowRegister and HighRegister must be non-null.
        /// </summary>
        public Result InitViewEx(System.Object key, string id, Object LowRegKey, Object HighRegKey, bool DisCanEdit)
        {
            Result theResult = Result.Success;
            SaveStateValue("DISCANEDIT", DisCanEdit);
            //Get the water meter
            IWaterMeter wtr = (IWaterMeter)CompList.GetByID(m_ASSET);
            if (wtr != null)
            {
                wtr.LowRegister.AssetKey = (int)LowRegKey;
                theResult = wtr.LowRegister.LoadByKey();
                
                wtr.HighRegister.AssetKey = (int)HighRegKey;
                theResult = wtr.HighRegister.LoadByKey();
            }
            theResult = base.InitViewEx(key, id);
            return theResult;
        }
        protected override Result InitialLoad()
        {
            Result theResult = Result.Success;
            bool discanedit;
            discanedit = (bool)GetStateValue("DISCANEDIT");
            theResult = base.InitialLoad();
            // FindControl returns null when the loaded control lacks that register, and that
            // control is then skipped.
            AssetControl ctl_ACHighReg = (AssetControl)FindControl("ACHighReg");
            if (ctl_ACHighReg != null)
            {
                ctl_ACHighReg.DisabledCanEdit = discanedit;
            }
            AssetControl ctl_ACLowReg = (AssetControl)FindControl("ACLowReg");
            if (ctl_ACLowReg != null)
            {
                ctl_ACLowReg.DisabledCanEdit = discanedit;
            }
            return theResult;
        }

	/*
	    * All rules linked to a Default Button should explicitely call OnValidate
	    */
        public override Result OnValidate()
        {
            Result rsltValidateAll = Result.Success;
            rsltValidateAll = this.ValidateChildApplets();
            // Register keys are copied only when the child applets validated with no warnings.
            // base.OnValidate runs in every case, and its result is the one returned.
            if (rsltValidateAll.IsSuccess && rsltValidateAll.Severity == ResultSeverity.Success)
            {
                IWaterMeter wtr = (IWaterMeter)CompList.GetByID(m_ASSET);
                if (wtr != null)
                {
                    // Builds a property path on the parent's component; for example, AppletID 5
                    // and moniker M give "[5,M]WaterMeter.HighRegister.AssetKey".
                    string highRegID = string.Format("[{0},{1}]{2}", ParentDelegate.AppletID, ParentDelegate.Moniker, "WaterMeter.HighRegister.AssetKey");
                    string lowRegID = string.Format("[{0},{1}]{2}", ParentDelegate.AppletID, ParentDelegate.Moniker, "WaterMeter.LowRegister.AssetKey"); 
                    // This is a substring test on PageUrl, which WMTR_SingleRegisterApplet
                    // matches. In that case the high register key is set to the constant 1 instead
                    // of the meter's value.
                    if(this.PageUrl.IndexOf("WMTR_SingleRegister") > 0)
                    {
                       SetComponentProperty( highRegID,1);
                    }else
                    {
                        SetComponentProperty(highRegID, wtr.HighRegister.AssetKey);
                    }
                    SetComponentProperty(lowRegID, wtr.LowRegister.AssetKey);
                }
            }
            rsltValidateAll = base.OnValidate();
            return rsltValidateAll;
        }
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            // Cleared after the base cleanup so a later InitViewEx starts without a leftover flag.
            this.ClearStateValue("DISCANEDIT");
        }//cleanupstateSettings
    }

    /// <summary>
    /// Renders WMTR_SingleRegister.ascx, whose URL contains the text that OnValidate tests for.
    /// </summary>
    public class WMTR_SingleRegisterApplet : WMTR_RegistersApplet
    {
        protected override string PageUrl
        {
            get
            {
                return this.PagePath + "/WaterMeter/WMTR_SingleRegister.ascx" ;;
            }
        }
    }

    public class WMTR_HighLowRegisterApplet : WMTR_RegistersApplet
    {

        protected override string PageUrl
        {
            get
            {
                return this.PagePath + "/WaterMeter/WMTR_HighLowRegisters.ascx";
            }
        }
    }
}
