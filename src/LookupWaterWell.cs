using System.Web.UI.WebControls;
using System.Web;

using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Persistence;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


#pragma warning disable 108,114

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Lookup applet for water wells. The base class does the searching; this class only supplies
    /// the asset moniker, the view control path and the switch to the result tab.
    /// </summary>
    public class LookupWaterWell : AssetLookupBaseApplet
    {
        #region CODESPACES

        // This is the moniker to the main component of the page and set which page this is.
        /// <summary>
        /// The m_ ASSET moniker.
        /// </summary>
        public const string m_ASSET = "WaterWell";                   
        /// <summary>
        /// Gets the moniker to the main component of the page and set which page this is..
        /// </summary>
        /// <value> The asset moniker.</value>
        protected override string AssetMoniker { get { return "Welririx.AssetManagement.Water.WaterWell"; } }
        // This can be edited to set default prompted and searchable fields 
        // as well as default search search critera.
        /// <summary>
        /// Sets the default values.
        /// </summary>
        /// <returns>Result.</returns>
        protected override Result SetDefaultValues()
        {
            // Passes the short moniker "WaterWell", not the fully qualified AssetMoniker, so the
            // base sets up its defaults under the short name.
            return base.SetDefaultValues(m_ASSET);
        }//-----------------------------------------------------------------------------

        #endregion CODESPACES

        #region INCLUDE FOR APPLETS

        // Method to initial the viewer.
        /// <summary>
        /// Initializes the view.
        /// </summary>
        /// <returns>Result.</returns>
        public override Result InitView()
        {
            // The control path is relative to PagePath. Moving or renaming WaterWellLookup.ascx
            // needs the same change here.
            return base.InitView(PagePath+ "/WaterWell/WaterWellLookup.ascx");
        }//-----------------------------------------------------------------------------

        /// <summary>
        /// Initials the load.
        /// </summary>
        /// <returns>Result.</returns>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;
            // += folds the base result into res, so a failure from the base load still reaches the
            // caller.
            res += base.InitialLoad();
            return res;
        }        

        #region RULES

        #region SEARCH
        // Called when the user clicks the Search Button, which switches to the Search Result tab to show the 
        // search results for the user. For other scenarios where you just want to perform the search, call 
        // only PerformSearch() method of base class, which performs the search and returns the result without switching tabs.
        /// <summary>
        /// Performs the search.
        /// </summary>
        /// <returns>Result.</returns>
        public override Result PerformSearch()
        {            
            // switch to the result page.
            Page.AddCommand(new Welririx.UI.Web.Controls.CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            // The tab switch is queued before the search runs, so it is sent even when the search
            // fails. The tab id is the pane's rendered client id, so renaming the pane or changing
            // its container breaks the switch.
            return base.PerformSearch();

        }//-----------------------------------------------------------------------------
        #endregion SEARCH        

        #endregion RULES

        #endregion INCLUDE FOR APPLETS
    }
}
