namespace Welririx.AssetManagement.Water 
{
	using Welririx.Core;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Class of the Applet of the Water Component Lookup page
	/// </summary>
	public class LookupWaterComponent : Welririx.AssetManagement.AssetLookupBaseApplet
	{
		/// <summary>
		/// A public const is copied into callers when they compile, so callers must be rebuilt
		/// after a change. It matches the last segment of AssetMoniker.
		/// </summary>
		public const string m_ASSET				= @"WaterMeterComponent";

        /// <summary> Gets the <b>Asset Entity Moniker</b> of this Navigation.</summary>
        protected override string AssetMoniker { get { return @"Welririx.AssetManagement.Water.WaterMeterComponent"; } }

        /// <summary> Sets the defaults of the applet linking it with its Views. </summary>
        /// <returns> A Result object containing the success of the operation. </returns>
		protected override Result SetDefaultValues()
		{
			return SetDefaultValues(m_ASSET);
		}	

        /// <summary> Initializes the Assets Views of this Navigation. </summary>
		public override Result InitView()
		{
			return InitView(PagePath + @"/WaterComponent/WaterComponentLookup.ascx");
		}

        /// <summary> Loads the initial data of this View. </summary>
        /// <returns> A Result object containing the success of the operation. </returns>    
        protected override Result InitialLoad()
        {
            // Only wraps the base load; the base result is returned as is.
            Result rsl = Result.Success;
            rsl += base.InitialLoad();
            return rsl;
        }

		/// <summary> Implements the search of Assets depending on the parameters provided by the user. </summary>
        /// <returns> A Result object containing the success of the operation. </returns>
		public override Result PerformSearch()
		{
			// The result list needs to be the current tab page
			this.Page.AddCommand(new CmdSetCurrentTab(@"_ctl0_gdSearchTabPane", "List"));
			// The tab command above addresses the pane by its rendered client ID. Nesting the pane
			// in another container changes that ID, and the command would then miss it.
			return base.PerformSearch();
		}
	}
}
