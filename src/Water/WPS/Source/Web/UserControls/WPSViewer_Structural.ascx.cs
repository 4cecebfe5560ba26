using System;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	///		Summary description for WPSViewer_Structural.
	/// </summary>
	public class WPSViewer_Structural : System.Web.UI.UserControl
	{
		/// <summary>
		/// Field names must match control IDs in the markup, or the fields stay null at runtime.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EBUnitType;
		protected Welririx.UI.Web.Controls.EditBox EBModelNo;
		protected Welririx.UI.Web.Controls.EditBox EBSerialNo;
		protected Welririx.UI.Web.Controls.EditBox EBWetWellVolume;
		protected Welririx.UI.Web.Controls.EditBox EBWetWellElevation;
		protected Welririx.UI.Web.Controls.EditBox EBOverflowElevation;
		protected Welririx.UI.Web.Controls.EditBox EBNoOfPumps;
		protected Welririx.UI.Web.Controls.EditBox EBPumpCapacity;
		protected Welririx.UI.Web.Controls.DropDownBox ddbWetWellVolumeUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbWetWellElevationUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbOverflowElevation;
		protected Welririx.UI.Web.Controls.DropDownBox ddbPumpCapacity;
		protected Welririx.UI.Web.Controls.DropDownBox ddbPumpDischarge;
		protected Welririx.UI.Web.Controls.EditBox EBPumpDischarge;
		/// <summary>
		/// The body is empty, but InitializeComponent attaches it to Load, so it must stay.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so Load is wired first.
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
