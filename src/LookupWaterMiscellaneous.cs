using Welririx.Core;
using Welririx.Error;
using Welririx.AssetManagement;
using Welririx.Core.Query;
using Welririx.Core.Expressions;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
    /// Inherits from AssetLookupBaseApplet.  All behaviors and user interface
	/// are defined for this applet. See InitView to get the rendering
	/// that is used for this applet.
	/// </summary>
    public class LookupWaterMiscellaneous : AssetLookupBaseApplet
    {
        /// <summary>
        /// Asset name handed to the base SetDefaultValues.
        /// </summary>
        public const string m_ASSET = "WaterMiscellaneous";

        protected override string  AssetMoniker
        {
 	        get { return "Welririx.AssetManagement.Water.WaterMiscellaneous"; } 
        }

        protected override Result  SetDefaultValues()
        {
            return base.SetDefaultValues(m_ASSET);
        }

        public override Result  InitView()
        {
            // Path of the lookup control, relative to PagePath.
            return base.InitView(PagePath+"/WaterMiscellaneous/WaterMiscellaneousLookup.ascx");
        }

        protected override Result InitialLoad()
        {
            Result theResult = Result.Success;
            theResult += base.InitialLoad();
            return theResult;
        }


        public override Result  PerformSearch()
        {
            // Switch the search tab pane to its List tab so the results show. The string is the
            // rendered client ID, so it changes if the pane is renamed or nested differently.
            Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            return base.PerformSearch();
        }

        public LookupWaterMiscellaneous()
        {
           
        }
    
    }   //End of LookupWaterMiscellaneous

}
