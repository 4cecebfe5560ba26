using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Code-behind for the water meter type page. Its protected fields bind by ID to the markup
	/// controls, so field names and control IDs must agree.
	/// </summary>
	public class ManageWaterMeterType : Page
	{
		#region Web Form Item Mapping
        
		protected EditBox ebCode;
		protected EditBox ebDescription;
		protected EditBox ebEffectiveDate;
		protected EditBox ebExpireDate;
        protected DropDownBox ddConfiguration;
		protected DropDownBox ddUnitOfMeasure;
		protected GroupArea gaGeneralRegister;
		protected UserControlContainer uccRegister;
		protected NavigationBar nbWaterMeterType;
		protected GroupArea gaWaterMeterType;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so Page_Load is wired ahead of the Load
		/// stage.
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
