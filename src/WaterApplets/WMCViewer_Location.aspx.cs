namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Welririx.UI.Web.Controls;
	using Welririx.Property;
	using Welririx.Security;
    

	/// <summary>
	///		Summary description for WMCViewer_Location.
	/// </summary>
	public class WMCViewer_Location : System.Web.UI.UserControl
	{
		/// <summary>
		/// Fields bind by ID to the location controls in the markup, including EBPosition.
		/// </summary>
		protected EditBox EBArea;
		protected EditBox EBSubArea;
		protected EditBox EBDistrict;
		protected EditBox EBLocation;
		protected EditBox EBMapNumber;
		protected EditBox EBParcel;
		protected EditBox EBXCoordinate;
		protected EditBox EBYCoordinate;
		protected EditBox EBZCoordinate;
		protected AddressControl uccAddress;
		protected EditBox EBPosition;
		protected GroupBox GroupBox2;

		/// <summary>
		/// Empty; InitializeComponent still subscribes it to Load.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer
			//
			InitializeComponent();
			// Handlers are wired before base.OnInit runs.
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
