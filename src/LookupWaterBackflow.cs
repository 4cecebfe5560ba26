using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	public class LookupWaterBackflow : AssetLookupBaseApplet
	{
		/// <summary>
		/// Same asset name as m_ASSET in WaterBackflowApplet and WaterBackflowInfoViewerApplet.
		/// </summary>
		public const string m_ASSET = "WaterBackflowPreventer";
		
		protected override string AssetMoniker
		{
			get
			{
				return "Welririx.AssetManagement.Water.WaterBackflowPreventer"; 
			}
		}
		
		/// <summary>
		/// Sets the defaults values by creating a new Asset, Status History, and Address component
		/// </summary>
		/// <returns></returns>
		protected override Result SetDefaultValues()
		{
			return base.SetDefaultValues(m_ASSET);
		}

		/// <summary>
		/// Sets the lookup page for the inner UCC
		/// </summary>
		/// <returns></returns>
		public override Result InitView()
		{
			// The path is relative to PagePath and sits in the same WaterBackflow folder as the
			// create and viewer pages.
			return base.InitView(PagePath + "/WaterBackflow/WaterBackflowLookup.ascx"); 
		}
		
		/// <summary>
		/// Performs initial page load
		/// </summary>
		/// <returns></returns>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			result += base.InitialLoad();

			return result;
		}

		public override Result PerformSearch()
		{
			//We set the default tab to the search results tab here since it gets
			//changed by the search tabs OnChange Javascript event, no matter where its set
			Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane","List"));
			// The tab command is queued before the base search runs.
			return base.PerformSearch();
		}
	}
}
