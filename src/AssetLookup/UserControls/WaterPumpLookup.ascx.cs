/*
 * Declares the server controls of a water pump search form as protected fields: edit boxes for ID,
 * type, area, district, location and status, plus a result grid, search range, map coordinator and
 * navigation bar. The class is abstract, and its only behaviour is hooking an empty Load handler
 * during OnInit.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Welririx.AssetManagement.Water
{
	public abstract class WaterPumpLookup : System.Web.UI.UserControl
	{
		/// <summary>
		/// ASP.NET binds these fields by matching their names to control IDs in the markup, so
		/// renaming a field without renaming its control leaves the field null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EBLocation;
		protected Welririx.UI.Web.Controls.EditBox EBSubArea;
		protected Welririx.UI.Web.Controls.EditBox EBMapNo;
		protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
		protected Welririx.UI.Web.Controls.Label Label1;
		protected Welririx.UI.Web.Controls.EditBox EBDistrict;
		protected Welririx.UI.Web.Controls.EditBox EBPumpType;
		protected Welririx.UI.Web.Controls.EditBox EBPumpID;
		protected Welririx.UI.Web.Controls.GroupBox GBWaterPumpLookup;
		protected Welririx.UI.Web.Controls.Grid gdSearch;
		protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebDescription;
		protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
		protected Welririx.UI.Web.Controls.Label lblAddress;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
		protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
		protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
		protected Welririx.UI.Web.Controls.EditBox EBArea;
	
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The Load handler is attached here, during Init, so it is in place before the Load
			// phase runs.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Empty: this class does no searching or grid binding itself, and the handler exists only
		/// because InitializeComponent subscribes it.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
