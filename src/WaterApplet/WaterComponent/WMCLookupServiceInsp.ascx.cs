/*
 * Code-behind for the service-inspection lookup user control. It declares the controls that the
 * markup binds to: inspection type and number fields, an asset picker, scheduled and completed
 * date ranges, and the results grid. OnInit wires an empty Page_Load.
 */
namespace Welririx.AssetManagement.Water
{	
	using System;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.UI.Web.Controls;

	
	/// <summary>
	///	LookupServiceInspApplet
	/// </summary>
	public class WMCLookupServiceInsp : System.Web.UI.UserControl
	{
		//Control Declarations
		protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.AssetControl acAsset;
		protected Welririx.UI.Web.Controls.SearchRange srSchedDate;
		protected Welririx.UI.Web.Controls.SearchRange srCompDate;
		protected Welririx.UI.Web.Controls.Grid gLookupInsp;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.EditBox ebInspNum;		
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// The handler is attached before base.OnInit so it is in place for the Load event.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
