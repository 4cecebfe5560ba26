namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Welririx.UI.Web.Controls;
	using Welririx.Security;

	/// <summary>
	///		Summary description for WMCViewer_Associated.
	/// </summary>
	public class WMCViewer_Associated : System.Web.UI.UserControl
	{
		/// <summary>
		/// Fields bind by ID to the controls in the markup. Rename a field and its control
		/// together.
		/// </summary>
		protected EditBox EBManufactured;
		protected EditBox EBPurchased;
		protected EditBox EBInstalled;
		protected EditBox EBServiceStatus;
		protected EditBox EBOwnership;
		protected EditBox EBAsBuilt;
		protected EditBox EBUnitType;
		protected EditBox ebManufacturer;
		protected AssetControl ACMaster;
		protected EditBox EBModelNo;
		protected EditBox EBSerialNo;
		protected EditBox EBExpireDate;
		protected Grid gdSafetyMessage;
		protected EditBox EBExpiredBy;

		/// <summary>
		/// Empty; InitializeComponent subscribes it to Load.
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
			// The Load handler is attached before base.OnInit.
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
