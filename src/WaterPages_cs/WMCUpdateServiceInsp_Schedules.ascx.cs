namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.Utility;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Content of the Schedules tab, loaded by SwapRule_Schedules. Grid fields bind by ID to its
	/// markup.
	/// </summary>
	public class WMCUpdateServiceInsp_Schedules : System.Web.UI.UserControl
	{
		protected GridColumn gcSafetyMessageKey ;
		protected GridColumn gcSortOrder ;
		protected Grid gEmpSchedule ;
		protected Grid gWMCSchedule ;
		protected Grid gPeqSchedule ;
		protected Grid gEqSchedule ;
		protected Grid gVehSchedule ;
		protected Grid gFeqSchedule ;
		protected TabPage tpInfo;
	
		#region Web Form Designer generated code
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

		/// <summary>
		/// Empty; InitializeComponent subscribes it to Load.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
