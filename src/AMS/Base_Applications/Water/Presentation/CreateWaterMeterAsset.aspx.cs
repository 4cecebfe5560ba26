/*
 * Code-behind for a page that derives from the project's Page base class and holds references to a
 * navigation bar, two group boxes, an address control, a bind-override control and edit boxes for
 * location, coordinates and asset details. The class has no logic of its own: OnInit wires an
 * empty Load handler and then hands off to the base class.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using Core.UILib.AccessControl;
    using System.Web.UI;
	using Welririx.UI.Web.Controls;
	
	public class CreateWaterMeterAsset : Welririx.UI.Web.Controls.Page
	{
		/// <summary>
		/// These fields are protected so that the page class generated from the markup, which
		/// inherits this one, can assign each field to the control whose ID matches its name.
		/// </summary>
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.EditBox EBZCoordinate;
		protected Welririx.UI.Web.Controls.EditBox EBYCoordinate;
		protected Welririx.UI.Web.Controls.EditBox EBXCoordinate;
		protected Welririx.UI.Web.Controls.EditBox EBParcel;
		protected Welririx.UI.Web.Controls.EditBox EBMapNumber;
		protected Welririx.UI.Web.Controls.EditBox EBLocation;
		protected Welririx.UI.Web.Controls.EditBox EBDistrict;
		protected Welririx.UI.Web.Controls.EditBox EBSubArea;
		protected Welririx.UI.Web.Controls.EditBox EBArea;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
		protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
		protected Welririx.UI.Web.Controls.EditBox EBUnitID;
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		protected Welririx.UI.Web.Controls.EditBox EBPosition;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
	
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
