/*
 * Code-behind for a user control inside a tab page that has an index grid and boxes for plan key,
 * crew, crew leader, completed-by, and scheduled, start, completed and expiry dates. ASP.NET binds
 * each protected field to the markup control with the same ID. No data handling happens here; init
 * only wires the Load event.
 */
using System;
using Welririx;
using Welririx.UI.Web.Controls;
using Welririx.Applet.UI;
namespace Welririx.AssetManagement.Water {
	public class WPUpdateServiceInsp_Info : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.Grid GridIndexes;
		protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
		protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
		protected Welririx.UI.Web.Controls.EditBox ebPlanKey;
		protected Welririx.UI.Web.Controls.EditBox completedByEditBox;
		protected Welririx.UI.Web.Controls.EditBox crewLeaderEditBox;
		protected Welririx.UI.Web.Controls.EditBox expireDateEditBox;
		protected Welririx.UI.Web.Controls.EditBox completedDateEditBox;
		protected Welririx.UI.Web.Controls.EditBox startDateEditBox;
		protected Welririx.UI.Web.Controls.EditBox crewEditBox;
		protected Welririx.UI.Web.Controls.EditBox scheduledDateEditBox;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
		
		protected Welririx.UI.Web.Controls.TabPage tpInfo;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{
			// Called before base.OnInit so the handler is attached before Load.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);

		}
		
	}
}
