/*
 * Lookup applet for water pump assets that fills in the pump-specific parts of the base lookup
 * applet: the asset moniker, default values and the lookup view control path. Before running the
 * base search, it queues a command that switches the search tab pane to its List tab.
 */
using Welririx.Core;

using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class LookupWaterPump : AssetLookupBaseApplet
    {
        #region Constants
        // Asset Type Moniker
        public const string m_ASSET = "WaterPump";
        protected override string AssetMoniker
        {
            // The full moniker is the namespace prefix plus m_ASSET, giving
            // "Welririx.AssetManagement.Water.WaterPump".
            get { return "Welririx.AssetManagement.Water." + m_ASSET; }
        }
        #endregion
        
        protected override Result SetDefaultValues()
        {
            return base.SetDefaultValues(m_ASSET);
        }

        public override Result InitView()
        {
            return base.InitView(PagePath + "/WaterPump/WaterPumpLookup.ascx");
        }        
        
        protected override Result InitialLoad()
        {
            Result result = Result.Success;
            result += base.InitialLoad();
            return result;
        }

        public override Result PerformSearch()
        {            
            // The command is queued before the base search runs, and its pane id must match the id
            // of the rendered tab pane.
            Page.AddCommand(new Welririx.UI.Web.Controls.CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            
            return base.PerformSearch();
        }
    }
}
