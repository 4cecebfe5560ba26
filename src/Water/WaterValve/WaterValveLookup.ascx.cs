/*
 * Code-behind for the water valve lookup control. It declares the search edit boxes, status
 * drop-down, search range, result grid, map coordinator and navigation bar used by the markup, and
 * attaches an empty Page_Load to the Load event.
 */
using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// The protected fields are assigned by ASP.NET from the markup controls whose IDs match their
	/// names. No code here sets or reads them.
	/// </summary>
	public abstract class WaterValveLookup : System.Web.UI.UserControl
	{
        protected EditBox EBLocation;
        protected EditBox EBSubArea;
        protected EditBox EBMapNumber;
        protected SearchRange SearchRange1;
        protected Welririx.UI.Web.Controls.Label Label1;
        protected EditBox EBDistrict;
        protected EditBox EBArea;
		protected EditBox EBUnitType;
		protected EditBox EBValveID;
		protected Grid gdSearch;
        protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebDescription;
        protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
        protected Welririx.UI.Web.Controls.Label lblAddress;
        protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
        protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
        protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;

		/// <summary>
		/// Nothing runs on load. Any lookup behaviour comes from the controls themselves.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so Page_Load is attached before the
			// Load event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
