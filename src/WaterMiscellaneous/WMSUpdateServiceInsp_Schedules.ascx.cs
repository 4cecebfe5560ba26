using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI;
using Welririx.Core;
using Welririx.Core.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement.Operations;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Code-behind for the Schedules tab, the file SwapRule_Schedules names. It has one grid per
	/// schedule kind, each bound by ID to the markup control of the same name.
	/// </summary>
	public class WMSUpdateServiceInsp_Schedules : System.Web.UI.UserControl
	{
        protected GridColumn gcSafetyMessageKey;
        protected GridColumn gcSortOrder;
        protected Grid gEmpSchedule;
        protected Grid gWMSSchedule;
        protected Grid gPeqSchedule;
        protected Grid gEqSchedule;
        protected Grid gVehSchedule;
        protected Grid gFeqSchedule;
        protected TabPage tpInfo;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The Load handler is hooked before base.OnInit runs, keeping the designer's order.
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
	}
}
