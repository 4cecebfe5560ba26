namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.UI;
	using Welririx.UI.Web.Controls;

	using Welririx.Core;

	using Welririx.Modules.Terrain.Navigation;
	using Welririx.Controller.Terrain;
	using Welririx.Data.Terrain;
	using Welririx.Common.Search;
	using Welririx.Data.Common.PrimaryKey;

	using Welririx.Controller.Trace.LinearEvent;
	using Welririx.Data.Terrain.Trace.LinearEvent;
	
	/// <summary>
	///	Summary description for CreateWaterValveAsset.
	/// </summary>
	public class CreateWaterValveAsset : Welririx.UI.Web.Controls.Page
	{
		#region Declarations

		/// <summary>
		/// Every field, including both navigation bars and the address user control, binds to the
		/// markup control with the same ID. A missing ID leaves the field null.
		/// </summary>
		protected Welririx.UI.Web.Controls.NavigationBar NBCreateAsset;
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
		/// <summary>
		/// The declared type must match the control registered in the markup, or the page fails to
		/// build.
		/// </summary>
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		protected Welririx.UI.Web.Controls.EditBox EBPosition;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;

		#endregion
		
		#region Events
		
		/// <summary>
		///		This event method executes when the web Page has been loaded.
		/// </summary>
		/// <remarks>
		///		Add any logic to this event method here that you want to have execute when
		///		the Page is loaded.
		///	</remarks>
		/// <param name="sender">
		///		The source of the event.
		///	</param>
		/// <param name="e">
		///		Event arguments passed to this event method.
		///	</param>
		private void Page_Load(object sender, System.EventArgs e)
		{			

		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// Only Load is wired here. Calling InitializeComponent before base.OnInit attaches it
		/// before Init is raised and well before the Load phase.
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
