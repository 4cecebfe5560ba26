/*
 * Code-behind for the single-register layout that WaterMeterTypeApplet swaps into uccRegister for
 * One Dial and Freestyle meter types. It holds boxes for dials, decimals and multiplier, plus a
 * precision label, and has no logic.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WaterMeterTypeReading : System.Web.UI.UserControl
	{			
		protected Welririx.UI.Web.Controls.GroupArea gaRegister;
		protected Welririx.UI.Web.Controls.EditBox ebNumberOfDials;
		protected Welririx.UI.Web.Controls.EditBox ebNumberOfDecimals;
		protected Welririx.UI.Web.Controls.Label lblRegisterReadingPrecision;
		/// <summary>
		/// WaterMeterTypeApplet sets this box to 1 by its ID in create mode.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebMultiplier;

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
