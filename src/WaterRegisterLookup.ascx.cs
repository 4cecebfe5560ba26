/*
 * Abstract code-behind for a water register lookup user control. It declares fields for the search
 * edit boxes, the status drop-down, the results grid, the map coordinator and the layout controls,
 * which ASP.NET fills from markup controls with matching IDs. It also wires an empty load handler.
 * Because the class is abstract, it is used only through a derived class.
 */
namespace Welririx.AssetManagement.Water
{
	using System;

	using Welririx.Core;

	/// <summary>
	/// Summary description for WaterRegisterLookup.
	/// </summary>
	public abstract class WaterRegisterLookup : System.Web.UI.UserControl
	{
		/// <summary>
		/// A field with no matching control ID in the markup stays null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EBLocation;
		protected Welririx.UI.Web.Controls.EditBox EBSubArea;
		protected Welririx.UI.Web.Controls.EditBox EBMapNo;
		protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
		protected Welririx.UI.Web.Controls.Label Label1;
		protected Welririx.UI.Web.Controls.EditBox EBDistrict;
		protected Welririx.UI.Web.Controls.EditBox EBArea;
		protected Welririx.UI.Web.Controls.EditBox EBComponentID;
		protected Welririx.UI.Web.Controls.EditBox EBComponentType;
		protected Welririx.UI.Web.Controls.Grid gdSearch;
		protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebDescription;
		protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
		protected Welririx.UI.Web.Controls.Label lblAddress;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
		protected Welririx.UI.Web.Controls.EditBox EBPumpID;
		protected Welririx.UI.Web.Controls.EditBox EBPumpType;
		protected Welririx.UI.Web.Controls.EditBox EBMeterID;
		protected Welririx.UI.Web.Controls.EditBox EBMeterType;
		protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
		protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;

		#region Events Handlers
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so Page_Load is attached before the Load
		/// event fires. The handler does nothing, so the control has no load-time logic of its own.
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
