/*
 * Adapts the shared asset lookup applet to water meter registers. It supplies the asset moniker,
 * the default-value key and the lookup view control, and it switches tabs when a search runs; the
 * base class does the real work.
 */
using Welririx;
using Welririx.UI.Web.Controls;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
    public class LookupWaterRegister : Welririx.AssetManagement.AssetLookupBaseApplet
    {
        //Asset ids
        public const string m_ASSET= "WaterMeterRegister";

        protected override string AssetMoniker
        {
            get { return "Welririx.AssetManagement.Water.WaterMeterRegister"; }
        }

        protected override Result SetDefaultValues()
        {
            return base.SetDefaultValues((object)m_ASSET);
        }

        public override Result InitView()
        {
            return base.InitView(PagePath + @"/WaterRegister/WaterRegisterLookup.ascx");
        }

        protected override Result InitialLoad()
        {
            Result myResult = Result.Success;
            myResult += base.InitialLoad();
            return myResult;
        }

        
        public override Result PerformSearch()
        {
            //When search is performed, navigate back to search results
            Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            // The tab command is queued before the base search runs, and the search result is
            // returned unchanged.
            return base.PerformSearch();
        }
		
	}
}
