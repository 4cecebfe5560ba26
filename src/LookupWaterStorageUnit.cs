/*
 * Search applet for water storage units. It gives its base lookup class the component key and type
 * moniker, and it loads WaterStorageUnitLookup.ascx as its view. Before each search it queues a
 * command that switches the search tab pane to its List tab, then leaves the search itself to the
 * base class.
 */
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Json;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Output;
using Welririx.Common.Utility;
using Welririx.Core.SearchCriteria;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class LookupWaterStorageUnit : AssetLookupBaseApplet
	{    
		public const string m_ASSET = "WaterStorageUnit";

        protected override string AssetMoniker { get { return "Welririx.AssetManagement.Water.WaterStorageUnit"; } }

        /// <summary>
        /// Passes the WaterStorageUnit key to the base overload so that the base class sets up its
        /// defaults for this asset type.
        /// </summary>
        protected override Core.Result SetDefaultValues()
        {
            return  SetDefaultValues(m_ASSET);
        }
        public override Result InitView()
        {
            return InitView(PagePath + "/WaterStorageUnit/WaterStorageUnitLookup.ascx");
        }
        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            result += base.InitialLoad();

            return result;
        }
        public override Result PerformSearch()
        {
            // The tab switch is queued before the base search runs, whether or not that search
            // then succeeds.
            Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));

            return base.PerformSearch();
        }
        
        

    }
}
