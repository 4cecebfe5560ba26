namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    public class WSUUpdateServiceInspApplet : AssetUpdateServiceInspApplet
    {
        /// <summary>
        /// Gets the page URL for the user control associated with this applet.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                // This path and m_PAGE_UPDATESERVINSPNAME must name the same .ascx file.
                return this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp.ascx";
            }
        }

        /// <summary>
        /// Gets the m_ PAG e_ UPDATESERVINSP name.
        /// </summary>
        protected override string m_PAGE_UPDATESERVINSPNAME 
        { 
            get { return "WSUUpdateServiceInsp.ascx"; } 
        }

        /// <summary>
        /// Gets the m_ inspection type access group path.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath 
        { 
            // Same path string as in WSUCreateServiceInspApplet and WSUServiceInspTypeInfoApplet.
            get { return "Asset Management/Water/Storage Unit/Inspections/"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ INDX hist.
        /// </summary>
        protected override string m_MON_INDXHIST 
        { 
            get { return "Welririx.AssetManagement.Water.WSUIndexHistory"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type index.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEINDX 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeIndex"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type detail.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEDETAIL 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeDetail"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ createobs.
        /// </summary>
        protected override string m_APP_CREATEOBS 
        { 
            // The create observation applet opened from this page. Its severity, observation and
            // comp type search pops match the ones this page's create applet uses.
            get { return "Welririx.AssetManagement.Water.WSUCreateServiceInspObsApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ infobutton.
        /// </summary>
        protected override string m_APP_INFOBUTTON 
        { 
            get { return "Welririx.AssetManagement.Water.WSUOpenInstructionApplet"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults come first, and the WSU entries are added after them.
            Result result = base.SetDefaultValues();

            // These three pairs are the same as the first three in WSUCreateServiceInspApplet.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspection", "ServiceInsp");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUIndexHistoryCollection", "IndexHistories");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionType", "ServiceInspType");

            // The base result is returned, and the Add calls run regardless of it.
            return result;
        }

        /// <summary>
        /// Swap to Information page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Information(params Object[] keys)
        {
            // The initial Success value is always overwritten by the FillTab result.
            Result result = Result.Success;
            // keys must hold at least one element, or an IndexOutOfRangeException is thrown. The
            // first element must be a string or null, or an InvalidCastException is thrown. The
            // same holds for every SwapRule method here.
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Info.ascx");
            return result;
        }

        /// <summary>
        /// Swap to Safety page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Safety(params Object[] keys)
        {
            Result result = Result.Success;
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Safety.ascx");
            return result;
        }

        /// <summary>
        /// Swap to Attachments page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Attachments(params Object[] keys)
        {
            Result result = Result.Success;
            // The tab file is named _Attach, not _Attachments like the method.
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Attach.ascx");
            return result;
        }

        /// <summary>
        /// Swap to Comments page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Comments(params Object[] keys)
        {
            Result result = Result.Success;
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Comments.ascx");
            return result;
        }

        /// <summary>
        /// Swap to Usage page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Usage(params Object[] keys)
        {
            Result result = Result.Success;
            // The tab file names follow the pattern WSUUpdateServiceInsp_<Tab>.ascx in the
            // WaterStorageUnit folder.
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Usage.ascx");
            if (result.IsSuccess)
            {
                // Usage is the only tab that refreshes the resource usage grid, and only after
                // FillTab succeeds. A failed fill returns without refreshing.
                result += this.RefreshResourceUsageGrid();
            }
            return result;
        }

        /// <summary>
        /// Swap to Schedules page.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns>Indictes success or failure.</returns>
        public Result SwapRule_Schedules(params Object[] keys)
        {
            Result result = Result.Success;
            result = this.FillTab(this.VContext.SourceID, (String)keys[0], this.PagePath + "/WaterStorageUnit/WSUUpdateServiceInsp_Schedules.ascx");
            return result;
        } 
    }
}
