namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Welririx.UI;
	using Welririx.UI.Web.Controls;
	using Welririx.Data.Common.PrimaryKey;
	using Welririx.Controller.Security;
	using Welririx.Controller.Terrain;
	using Welririx.Modules.Terrain.Security;
	using Welririx.Modules.Terrain.Asset;
	using Welririx.Modules.Terrain.Navigation;

	/// <summary>
	///	Summary description for WPLViewer_Associated.
	/// </summary>
	public class WPLViewer_Associated : System.Web.UI.UserControl
	{
		/// <summary>
		/// ASP.NET binds each field to the control in this user control's markup with the same ID.
		/// A control missing from the markup leaves its field null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EBUnitType;
		protected Welririx.UI.Web.Controls.EditBox EBAreaSize;
		protected Welririx.UI.Web.Controls.EditBox EBInstalledDate;
		protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox EBOwnership;
		protected Welririx.UI.Web.Controls.EditBox EBAsBuilt;
		/// <summary>
		/// The four AssetControl fields must keep that type to match the markup. A different
		/// declared type breaks binding when the control is built.
		/// </summary>
		protected Welririx.UI.Web.Controls.AssetControl ACSite;
		protected Welririx.UI.Web.Controls.AssetControl ACComplex;
		protected Welririx.UI.Web.Controls.AssetControl ACUsageArea;
		protected Welririx.UI.Web.Controls.DropDownBox ddbAreaSizeUOM;
		protected Welririx.UI.Web.Controls.EditBox EBExpireDate;
		protected Welririx.UI.Web.Controls.EditBox EBExpiredBy;
		protected Welririx.UI.Web.Controls.Grid gdSafetyMessage;
		protected Welririx.UI.Web.Controls.AssetControl ACStreetSegment;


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
		/// InitializeComponent runs first so that Page_Load is attached before base.OnInit raises
		/// Init.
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
