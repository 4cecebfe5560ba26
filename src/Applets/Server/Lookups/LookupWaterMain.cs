/*
 * Search lookup for water mains. It passes the WaterMain default key and the component moniker to
 * AssetLookupBaseApplet and loads the WaterMainLookup.ascx view. Each search first queues a
 * command that switches the search tab pane to its List tab.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	public class LookupWaterMain : global::Welririx.AssetManagement.AssetLookupBaseApplet
	{
		public const string m_ASSET				= "WaterMain";
		/// <summary>
		/// Moniker of the component; WaterMainApplet passes this same string to NewComponent.
		/// </summary>
		protected override string AssetMoniker
		{
			get { return "Welririx.AssetManagement.Water.WaterMain"; }
		}

		#region set properties and controls

		protected override Result SetDefaultValues()
		{
			return base.SetDefaultValues(m_ASSET);
		}

		public override Result InitView()
		{
			return base.InitView(base.PagePath + "/WaterMain/WaterMainLookup.ascx");
		}
		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			result += base.InitialLoad();
			return result;		
		}

		#endregion

		#region Post Search Processing
		public override Result PerformSearch()
		{
			Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane","List"));

			return base.PerformSearch();
		}
		#endregion
	}
}
