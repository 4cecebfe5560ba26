using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.AssetManagement;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Search applet for water nodes. m_ASSET and AssetMoniker tell the base lookup which asset and
    /// component type to search.
    /// </summary>
    public class LookupWaterNode : Welririx.AssetManagement.AssetLookupBaseApplet
    {
        #region UI Constants
        public const string m_ASSET = "WaterNode";
        #endregion

        #region Virtual/Override Properties

		#region AssetName Meta Data
		/// <summary>
		/// This is the same component name that WaterNodeApplet passes to NewComponent, so search
		/// and create work on one component type.
		/// </summary>
		protected override string AssetMoniker { get {return "Welririx.AssetManagement.Water.WaterNode";} }
		#endregion

        #endregion

        #region Virtual/Override Methods

        protected override Welririx.Core.Result SetDefaultValues()
        {
            Result R = base.SetDefaultValues(m_ASSET);
            return R;
        }


        /// <summary>
        /// This method should not perform any remote calls but should link
        /// the various IDs in the controls with their corresponding methods
        /// for the specific Applet that has been inherited through.
        /// </summary>
        /// <returns>
        /// Result = Success
        /// </returns>
        public override Welririx.Core.Result InitView()
        {
            // The path is relative to PagePath, so the lookup control must sit under the WaterNode
            // folder.
            return base.InitView(PagePath + "/WaterNode/WaterNodeLookup.ascx");
        }

		protected override Welririx.Core.Result InitialLoad()
		{
			Result R = Result.Success;
			R += base.InitialLoad();
			return R;
		}

		#region Component Calling Section
		public override Result PerformSearch()
		{
			// Switches the search tab pane to its List tab so results are visible after the base
			// search. The ID is a generated client ID and changes if the control's ID or naming
			// container changes.
			Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane","List"));			
			return base.PerformSearch();
		}
		#endregion

        #endregion

    }

}
