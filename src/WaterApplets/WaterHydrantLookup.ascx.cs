/*
 * A search form's controls are declared as protected fields so ASP.NET can bind them to the
 * matching control IDs in the markup. They include edit boxes, a status drop-down, a search range,
 * a result grid with its map coordinator and layout, and navigation. The only behaviour is wiring
 * an empty Page_Load handler to the Load event during initialisation.
 */
namespace Welririx.AssetManagement.Water {
    using Welririx.Core;
    using System;
    using Welririx.UI.Web.Controls;
    using Welririx.AssetManagement;
    using Welririx.AssetManagement.BaseApplets;
    using Microsoft.Web.UI.WebControls;
    
    /// <summary>
    /// The class is abstract, so only a subclass can be instantiated; each protected field is
    /// filled by the page framework from the markup, not by code here.
    /// </summary>
    public abstract class WaterHydrantLookup : System.Web.UI.UserControl {
        protected Welririx.UI.Web.Controls.EditBox EBLocation;
        protected Welririx.UI.Web.Controls.EditBox EBSubArea;
        protected Welririx.UI.Web.Controls.EditBox EBMapNo;
        protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
        protected Welririx.UI.Web.Controls.Label Label1;
        protected Welririx.UI.Web.Controls.EditBox EBDistrict;
        protected Welririx.UI.Web.Controls.EditBox EBHydrantType;
        protected Welririx.UI.Web.Controls.EditBox EBHydrantID;
        protected Welririx.UI.Web.Controls.GroupBox GBWaterHydrantLookup;
        protected Welririx.UI.Web.Controls.Grid gdSearch;
        protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
        protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
        protected Welririx.UI.Web.Controls.Label lblAddress;
        protected Welririx.UI.Web.Controls.EditBox ebDescription;
        protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
        protected Welririx.UI.Web.Controls.EditBox EBArea;
        
        /// <summary>
        /// The handler is attached in InitializeComponent but does no work on Load.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
        }
        
        override protected void OnInit(EventArgs e) {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so the Load handler is subscribed
            // before any later lifecycle event is raised.
            base.OnInit(e);
        }
        
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
