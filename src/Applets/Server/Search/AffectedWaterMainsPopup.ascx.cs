/*
 * Code-behind for the popup that searches water mains to link as affected mains. It declares the
 * search form, result grid, map coordinator and endpoint pickers of the markup, and wires an empty
 * Page_Load in OnInit. AffectedWaterMainsPopupApplet loads this control as its view and holds all
 * search, clear and selection logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Persistence;
using Welririx.Core.Security;


namespace Welririx.AssetManagement.Water
{
    public class AffectedWaterMainsPopup : System.Web.UI.UserControl
    {
        /// <summary>
        /// ASP.NET assigns each protected field from the markup control with the same ID, so field
        /// names and markup IDs must change together.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBLocation;
        protected Welririx.UI.Web.Controls.EditBox EBSubArea;
        protected Welririx.UI.Web.Controls.EditBox EBMapNo;
        protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
        protected Welririx.UI.Web.Controls.Label Label1;
        protected Welririx.UI.Web.Controls.EditBox EBDistrict;
        protected Welririx.UI.Web.Controls.EditBox EBArea;
        /// <summary>
        /// Result grid. Rule_SelectInGrid reads its state under the decorated name of gdSearch and
        /// expects a column bound to WaterMain.AssetKey.
        /// </summary>
        protected Welririx.UI.Web.Controls.Grid gdSearch;
        protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
        protected Welririx.UI.Web.Controls.EditBox EBMainType;
        protected Welririx.UI.Web.Controls.EditBox EBInletID;
        protected Welririx.UI.Web.Controls.EditBox EBInletType;
        protected Welririx.UI.Web.Controls.GridColumn gridColumn13;
        protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
        protected Welririx.UI.Web.Controls.Label lblAddress;
        protected Welririx.UI.Web.Controls.EditBox ebDescription;
        protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
        protected Welririx.UI.Web.Controls.AssetControl ACMainTo;
        /// <summary>
        /// ClearForm passes the names ACMainFrom_ddl and ACMainTo_ddl to SetControlValueContaining,
        /// so renaming these two controls changes what that reset reaches.
        /// </summary>
        protected Welririx.UI.Web.Controls.AssetControl ACMainFrom;
        protected Welririx.UI.Web.Controls.EditBox EBParLineNo;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
	

#region Event Handlers

	/// <summary>
	/// Page Load
	/// </summary>
	/// <param name="sender">Sender</param>
	/// <param name="e">EventArgs</param>
	private void Page_Load(object sender, System.EventArgs e)
	{	}


        #endregion

        #region Page and Control Overrides

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs first, so the Load handler is attached before base
            // initialization.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #endregion
    }
}
