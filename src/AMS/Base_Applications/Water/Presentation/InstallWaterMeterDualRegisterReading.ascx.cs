/*
 * Code-behind for a user control with matching high and low register field sets. Each register has
 * a GroupArea, edit boxes for the number of digits, the number of decimals and the multiplier, and
 * a reading-precision label. There is no logic here: OnInit subscribes an empty Page_Load and then
 * calls the base.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using Core.UILib.AccessControl;
    using System.Web.UI;
	using Welririx.UI.Web.Controls;
	
	public class InstallWaterMeterDualRegisterReading : System.Web.UI.UserControl
	{
		/// <summary>
		/// The high and low fields pair up by name. The .ascx markup must use these exact IDs for
		/// the fields to be assigned.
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
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
