/*
 * Code-behind for the water valve info viewer page: it declares the server controls, and
 * InitializeComponent attaches Page_Load to Load.
 */
namespace Welririx.AssetManagement.Water
{
    using Welririx.Core;
    using Welririx.Core.Data;
    using Welririx.Core.Security;
    using Welririx.Property;
    using Welririx.UI.Web.Controls;
    using Welririx.UI.Web.Events;
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class WaterValveInfoViewer : InfoViewerPage
    {
        protected EditBox EBAssetDescription;
        protected EditBox EBUnitID;
        protected GroupBox GroupBox1;
        protected AddressControl uccAddress;
        protected UCCBindOverride uccBindOverride1;
        protected GridColumn gcPerfKey;
        protected TabPane TPViewer;
        protected NavigationBar NavigationBar1;

        private void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the Load handler is attached before base
        /// initialization finishes.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            base.Load += new EventHandler(this.Page_Load);
        }
    }
}
