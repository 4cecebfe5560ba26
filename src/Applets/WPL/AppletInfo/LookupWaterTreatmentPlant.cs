/*
 * Search applet for water treatment plant assets. It passes the asset type key and moniker to the
 * AssetLookupBaseApplet base and loads WaterTreatmentPlantLookup.ascx as its view. On search it
 * makes the List tab current before running the base search.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class LookupWaterTreatmentPlant : Welririx.AssetManagement.AssetLookupBaseApplet
	{
        /// <summary>
        /// Type key passed to the base defaults; it matches the CompList key used by the other
        /// water treatment plant applets.
        /// </summary>
        public const string m_ASSET = "WaterTreatmentPlant";
        #region Properties

        /// <summary>
        /// Defines the asset moniker
        /// </summary>
        protected override string AssetMoniker
        {
            get { return "Welririx.AssetManagement.Water.WaterTreatmentPlant"; }
        }
        #endregion

        #region Rules
        protected override Result SetDefaultValues()
        {
            return base.SetDefaultValues(m_ASSET);
        }
        public override Result InitView()
        {
            return base.InitView(PagePath + "/WaterTreatmentPlant/WaterTreatmentPlantLookup.ascx");
        }
        protected override Result InitialLoad()
        {
            Result lResult = Result.Success;

            lResult += base.InitialLoad();

            return lResult;

        }

        public override Result PerformSearch()
        {

            // Queues a client command that selects the List tab of the search tab pane, then lets
            // the base class run the query.
            Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            return base.PerformSearch();

        
        
        }

        #endregion

    }
}
