/*
 * Hydrant lookup applet that hands the hydrant asset name, moniker and lookup control path to the
 * shared asset lookup base, which does the loading and searching.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Utility;
using Welririx.Property;
using Welririx.UI.Utility;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for LookupWaterHydrant.
	/// </summary>
	public class LookupWaterHydrant : Welririx.AssetManagement.AssetLookupBaseApplet
	{
		public const string m_ASSET = "WaterHydrant";

		protected override string AssetMoniker
		{
			get{ return "Welririx.AssetManagement.Water.WaterHydrant"; }
		}

		protected override Result SetDefaultValues()
		{
			return base.SetDefaultValues(m_ASSET);
		}

		public override Result InitView()
		{
			return base.InitView(this.PagePath + "/WaterHydrant/WaterHydrantLookup.ascx");
		}

		protected override Result InitialLoad()
		{
			Result rt = Result.Success;
			
			rt += base.InitialLoad();

			return rt;
		}
		
		public override Result PerformSearch()
		{
			// Queued before the base search runs, so the search tab pane is switched to its List
			// tab.
			this.Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane","List"));
			return base.PerformSearch();
		}
	}
}
