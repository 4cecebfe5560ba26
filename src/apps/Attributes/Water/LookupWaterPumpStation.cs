using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Utilities;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Asset Lookup for Water Pump Station
	/// </summary>
	public class LookupWaterPumpStation : Welririx.AssetManagement.AssetLookupBaseApplet
	{		
        /// <summary>
        /// Asset type name passed to the base defaults. It matches the m_ASSET that
        /// WaterPumpStationApplet returns.
        /// </summary>
        public const string m_ASSET = "WaterPumpStation";

		protected override string AssetMoniker
		{
			get { return "Welririx.AssetManagement.Water.WaterPumpStation"; }
		}

		/// <summary>
		/// Perform any initial required settings for the created asset.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			return base.SetDefaultValues(m_ASSET);		
		}

		/// <summary>
		/// default asset lookup page InitView method
		/// </summary>	
		public override Result InitView()
		{	
			return base.InitView(PagePath + "/WaterPumpStation/WaterPumpStationLookup.ascx");
		}

		/// <summary>
		/// Performs tasks on the initial load of a view.  Generally used to load local code tables.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			result += base.InitialLoad();
			return result;
		}

		/// <summary>
		/// Perform asset search from database
		/// </summary>
		public override Result PerformSearch()
		{			
			// Switches the search tab pane to its List tab before searching. The pane is named by
			// its rendered client ID, so the call stops working if the control tree changes.
			Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane","List"));
			return base.PerformSearch();
		}
	}
}
