using System.Web;
using System.Resources;
using Welririx.Core;
using Welririx.UI.Web.Controls;

/// <summary>
///	This class is the functional implemenation of the custom
/// initialization needed for the Lookup screen.
/// <p> Created on 11 Oct 2012 7:30:18 AM</p>
/// </summary>

namespace Welririx.AssetManagement.Water {
    public class LookupWaterValve : Welririx.AssetManagement.AssetLookupBaseApplet {

        /// <summary>
        /// A public const is copied into callers at compile time, so other assemblies that read it
        /// keep the old value until they are recompiled.
        /// </summary>
        public const string m_ASSET = "WaterValve"; //Define this Asset

        #region Properties

        /// <summary>
        /// Provide the Moniker used to connect to this Applet
        /// </summary>
        protected override string AssetMoniker { get { return "Welririx.AssetManagement.Water.WaterValve"; } }

        #endregion

        /// <summary>
        /// Overridded method to set any default key or filter values into the AppletVariables
        /// </summary>
        /// <returns></returns>
        protected override Result SetDefaultValues() {
            // The cast makes overload resolution choose the base overload that takes an object,
            // passing the asset name as the default value.
            return base.SetDefaultValues((object)m_ASSET);
        }

        /// <summary>
        /// Set the absolute path to applet server control here
        /// - for example:
        /// return base.InitView(PagePath + "/WaterValve/WaterValveLookup.ascx");
        /// </summary>
        /// <returns>Result.Success or Result.Failure</returns>
        public override Result InitView() {
            // The path is relative to PagePath, so it must follow the folder and file name of the
            // lookup control.
            return base.InitView(PagePath + "/WaterValve/WaterValveLookup.ascx");
        }

        /// <summary>
        /// Initialize The Applet
        /// </summary>
        /// <returns>Informational Result</returns>
        protected override Result InitialLoad()
        {
            // Each step adds its result with +=, so more steps can be added here before the
            // return.
            Result result = Result.Success;
            //base initialization
            result += base.InitialLoad();

            return result;
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <returns>Search Result</returns>
        public override Result PerformSearch()
        {
            // The tab pane id is a literal string, so renaming the pane will not update it. The
            // tab is set before the search runs.
            Page.AddCommand(new CmdSetCurrentTab("_ctl0_gdSearchTabPane", "List"));
            #region Execute the search
            return base.PerformSearch();
            #endregion
        }
    }
}
