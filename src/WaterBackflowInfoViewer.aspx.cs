using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Retrieves basic information of a Water Backflow Preventer
	/// </summary>
	public class WaterBackflowInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
		protected Welririx.UI.Web.Controls.EditBox EBUnitID;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		/// <summary>
		/// WaterBackflowInfoViewerApplet.InitialLoad finds this pane by the ID "TPViewer". If the
		/// control is renamed, the lookup returns null and tab setup is skipped.
		/// </summary>
		protected Welririx.UI.Web.Controls.TabPane TPViewer;

		/// <summary>
		/// Nothing runs on load. WaterBackflowInfoViewerApplet opens this page through
		/// m_PAGE_INFOVIEWER.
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
			// The Load handler is wired before base.OnInit runs.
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
