/*
 * Code-behind for the register layout that WaterMeterTypeApplet swaps into uccRegister for
 * High/Low meter types. It holds digit, decimal and multiplier boxes, plus a precision label, for
 * each of a high and a low register, and has no logic.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WaterMeterTypeHighLowReading : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.GroupArea gaHighRegister;
		protected Welririx.UI.Web.Controls.EditBox ebHighNumberOfDigits;
		protected Welririx.UI.Web.Controls.EditBox ebHighNumberOfDecimals;
		/// <summary>
		/// WaterMeterTypeApplet finds ebHighMultiplier and ebLowMultiplier by these IDs and sets
		/// both to 1 for a type that has not been loaded, so the IDs must keep these names.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebHighMultiplier;
		protected Welririx.UI.Web.Controls.EditBox ebLowNumberOfDigits;
		protected Welririx.UI.Web.Controls.EditBox ebLowNumberOfDecimals;
		protected Welririx.UI.Web.Controls.EditBox ebLowMultiplier;
		protected Welririx.UI.Web.Controls.Label lblHighRegisterReadingPrecision;
		protected Welririx.UI.Web.Controls.Label lblLowRegisterReadingPrecision;
		protected Welririx.UI.Web.Controls.GroupArea gaLowRegister;
	

		//------------------------------------------------------------------------
		// Page_Load
		//------------------------------------------------------------------------
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
