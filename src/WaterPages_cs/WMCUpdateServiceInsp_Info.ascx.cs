namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.Utility;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Content of the Information tab, loaded by SwapRule_Information. Fields bind by ID to its
	/// markup.
	/// </summary>
	public class WMCUpdateServiceInsp_Info : System.Web.UI.UserControl
	{
		protected Grid GridIndexes ;
		protected GridColumn gcSafetyMessageKey ;
		protected GridColumn gcSortOrder ;
#pragma warning disable 0169 // unused variable
		/// <summary>
		/// Kept so the field still binds to its control by ID.
		/// </summary>
		protected EditBox ebPlanKey;
#pragma warning restore 0169
		protected EditBox completedByEditBox ;
		protected EditBox crewLeaderEditBox ;
		protected EditBox expireDateEditBox ;
		protected EditBox completedDateEditBox ;
		protected EditBox startDateEditBox ;
		protected EditBox crewEditBox ;
		protected EditBox scheduledDateEditBox ;
		protected GroupBox GroupBox2 ;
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
