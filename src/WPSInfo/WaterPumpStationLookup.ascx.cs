/*
 * Code-behind for the pump station lookup user control. It declares the search page's controls as
 * protected fields that ASP.NET binds to the markup by matching IDs: the gdSearch grid, criteria
 * edit boxes, SearchRange1, the ddbStatus drop-down, navigation bar and
 * GridMapCoordinatorControl1. The class holds no search logic of its own. Being abstract, it is
 * used only through the class ASP.NET generates from the markup.
 */
namespace Welririx.AssetManagement.Water{
        using System;
		using System.Web.UI;
		using System.Web.UI.WebControls;
		
		using Welririx.Search;
		using Welririx.Core;
		using Welririx.AssetManagement;
		using Welririx.UI.Web.Controls;
		using Welririx.Core.Context;
		using Welririx.Core.Security;
		using Welririx.AssetManagement.Water;
		using Welririx.Core.Business;
    
	
	    /// <summary>
	    ///	The WaterPumpStationLookup class.
	    /// </summary>
		public abstract class WaterPumpStationLookup : System.Web.UI.UserControl {
        #region Controls
		protected Welririx.UI.Web.Controls.Grid gdSearch;
		protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox EBMapNo;
		protected Welririx.UI.Web.Controls.EditBox EBLocation;
		protected Welririx.UI.Web.Controls.EditBox EBDistrict;
		protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
		protected Welririx.UI.Web.Controls.Label Label1;
		protected Welririx.UI.Web.Controls.EditBox EBSubArea;
		protected Welririx.UI.Web.Controls.EditBox EBArea;
		protected Welririx.UI.Web.Controls.EditBox EBDescription;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
		protected Welririx.UI.Web.Controls.EditBox EBPumpStationID;
		protected Welririx.UI.Web.Controls.EditBox EBPumpStationType;
		protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
		protected Welririx.UI.Web.Controls.Label lblAddress;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
		protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
		protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
        #endregion Controls

	/// <summary>
	///	Constructor.
	/// </summary>
	protected WaterPumpStationLookup(){
		 
	}

	/// <summary>
	/// Empty handler; InitializeComponent is what hooks it to the Load event.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e){
	}


        /// <summary>
        /// Raises the <see cref="Page.Init" /> event.
        /// </summary>
        /// <param name="e">The argument for the <see cref="Page.Init" /> event. </param>
        protected override void OnInit(EventArgs e)
        {
            // Wires the Load handler first, then lets the base raise Init.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

		}
}
