using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Utils;
using Welririx.Property;
using Welririx.Utility;
using Welririx.AssetManagement;
using Welririx.UI.Web;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Common;
using Welririx.Common.Data;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Code-behind for the Schedules tab, which SwapRule_Schedules loads. The grid fields bind to
	/// markup controls by ID, so renaming one breaks the binding.
	/// </summary>
	public class WMNUpdateServiceInsp_Schedules : System.Web.UI.UserControl
	{
        protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
        protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
        protected Welririx.UI.Web.Controls.Grid gEmpSchedule;
        protected Welririx.UI.Web.Controls.Grid gWMNSchedule;
        protected Welririx.UI.Web.Controls.Grid gPeqSchedule;
        protected Welririx.UI.Web.Controls.Grid gEqSchedule;
        protected Welririx.UI.Web.Controls.Grid gVehSchedule;
        protected Welririx.UI.Web.Controls.Grid gFeqSchedule;
        protected Welririx.UI.Web.Controls.TabPage tpInfo;


		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}

    }
}
