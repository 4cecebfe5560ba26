namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.Core;
	using Welririx.UI.Web.Controls;
    using ServerControls;

	public class RemoveWaterMeterDualRegisterReading : System.Web.UI.UserControl
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// InitializeComponent runs before base.OnInit, so Page_Load is attached before this
		/// control's Load event is raised.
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

		/// <summary>
		/// ASP.NET assigns these protected fields from the markup controls with matching IDs.
		/// Renaming a field without renaming its markup ID leaves it null at run time.
		/// </summary>
		protected Welririx.UI.Web.Controls.GroupArea gaHighRegister;
		protected Welririx.UI.Web.Controls.EditBox ebHighNumberOfDigits;
		protected Welririx.UI.Web.Controls.EditBox ebHighNumberOfDecimals;
		protected Welririx.UI.Web.Controls.EditBox ebHighMultiplier;
		protected Welririx.UI.Web.Controls.EditBox ebLowNumberOfDigits;
		protected Welririx.UI.Web.Controls.EditBox ebLowNumberOfDecimals;
		protected Welririx.UI.Web.Controls.EditBox ebLowMultiplier;
		protected Welririx.UI.Web.Controls.Label lblHighRegisterReadingPrecision;
		protected Welririx.UI.Web.Controls.Label lblLowRegisterReadingPrecision;
		protected Welririx.UI.Web.Controls.GroupArea gaLowRegister;

	}
}
