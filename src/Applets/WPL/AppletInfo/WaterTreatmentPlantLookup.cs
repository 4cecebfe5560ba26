/*
 * Abstract code-behind for the water treatment plant lookup user control that
 * LookupWaterTreatmentPlant loads as its view. It declares the search criteria boxes, the result
 * grid, its columns and the layout controls so that ASP.NET can bind them by ID. It also wires
 * empty Load and EBDistrict text-changed handlers, so it holds no search logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.Property;
namespace Welririx.AssetManagement.Water
{
    public abstract class WaterTreatmentPlantLookup : System.Web.UI.UserControl
    {
        /// <summary>
        /// Protected fields are assigned by ASP.NET to the controls with the same IDs in the .ascx
        /// markup. Renaming one without its markup ID leaves it null.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBLocation;
        protected Welririx.UI.Web.Controls.EditBox EBSubArea;
        protected Welririx.UI.Web.Controls.EditBox EBMapNo;
        protected Welririx.UI.Web.Controls.EditBox EBDistrict;
        protected Welririx.UI.Web.Controls.EditBox EBArea;
        protected Welririx.UI.Web.Controls.EditBox EBSpecialInstructions;
        protected Welririx.UI.Web.Controls.EditBox EBPlantID;
        protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
        protected Welririx.UI.Web.Controls.EditBox EBPlantType;
        protected Welririx.UI.Web.Controls.Label Label1;
        protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
        protected Welririx.UI.Web.Controls.Grid gdSearch;
        protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
        protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
        protected Welririx.UI.Web.Controls.Label lblAddress;
        protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
        protected Welririx.UI.Web.Controls.EditBox EBDescription;
        protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        /// <summary>
        /// Coordinator control, declared next to the search grid layout.
        /// </summary>
        protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;

        #region Visual Studio Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the handlers are attached before the
        /// Load event can fire.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.Web.UI.WebControls.TextBox)this.EBDistrict).TextChanged += new System.EventHandler(this.EBDistrict_TextChanged);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

        /// <summary>
        /// Both handlers have empty bodies, so their subscriptions change nothing at run time.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Subscribing to TextChanged goes through a cast of EBDistrict to the ASP.NET TextBox
        /// type, which compiles only because EditBox is typed as one.
        /// </summary>
        private void EBDistrict_TextChanged(object sender, System.EventArgs e)
        {
        }
    }
}
