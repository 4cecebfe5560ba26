/*
 * Declares the controls of a water node search user control, named like the
 * WaterNode/WaterNodeLookup.ascx path that LookupWaterNode.InitView loads. The criteria are boxes
 * for node ID, type, description, area, sub-area, district, location, map number and service
 * status, a status drop-down and a search range. Results show in two grids, laid out by a
 * search-grid layout and linked to a map by a grid-map coordinator. The class is abstract, which
 * ASP.NET allows because the class it builds from markup derives from it. No search logic lives
 * here, and Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.Core;
namespace Welririx.AssetManagement.Water
{
	public abstract class WaterNodeLookup : System.Web.UI.UserControl
	{
	
				protected Welririx.UI.Web.Controls.EditBox EBNodeID;
				protected Welririx.UI.Web.Controls.Label Label1;
				protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
				protected Welririx.UI.Web.Controls.EditBox EBArea;
				protected Welririx.UI.Web.Controls.EditBox EBDistrict;
				protected Welririx.UI.Web.Controls.EditBox EBSubArea;
				protected Welririx.UI.Web.Controls.EditBox EBLocation;
				protected Welririx.UI.Web.Controls.Grid Grid1;
				protected Welririx.UI.Web.Controls.Grid gdSearch;
				protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
				protected Welririx.UI.Web.Controls.EditBox EBNodeType;
				protected Welririx.UI.Web.Controls.EditBox EBMapNo;
				protected Welririx.UI.Web.Controls.GroupBox GBWaterNodeLookup;
				protected Welririx.UI.Web.Controls.EditBox ebDescription;
				protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
				protected Welririx.UI.Web.Controls.Label lblAddress;
				protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
				protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
				protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
				protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
		protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// base.OnInit runs only after Page_Load has been subscribed to Load.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP+ Windows Form Designer.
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
