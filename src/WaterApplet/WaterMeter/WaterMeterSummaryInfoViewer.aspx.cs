/*
 * Code-behind for the water meter summary page: it declares the page's form, navigation bar, group
 * area and edit box controls, and attaches an empty Page_Load handler to the Load event.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Welririx.AssetManagement.Water
{
    public class WaterMeterSummaryInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Welririx.UI.Web.Controls.NavigationBar navWaterMeterSummaryInfo;
        protected Welririx.UI.Web.Controls.GroupArea gaSummaryViewer;
        protected Welririx.UI.Web.Controls.EditBox EBUnitID;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
        /// page lifecycle reaches its Load stage.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }
    }
}
