/*
 * Code-behind for WMNUpdateServiceInsp_Info.ascx, the control that SwapRule_Information places in
 * a tab. It declares the tab page, a schedule group with date, crew and completion boxes, a
 * plan-key box, and an index grid with two grid columns. The Load handler is empty, so values are
 * not filled here.
 */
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
	public class WMNUpdateServiceInsp_Info : System.Web.UI.UserControl
	{
        protected Welririx.UI.Web.Controls.Grid GridIndexes;
        /// <summary>
        /// The column fields are declared separately from any grid. Which grid holds them is set in
        /// the markup.
        /// </summary>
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
        protected Welririx.UI.Web.Controls.GroupBox scheduleGroupBox;
        protected Welririx.UI.Web.Controls.TabPage tpInfo;


		/// <summary>
		/// Empty, so nothing is loaded into the controls by this class.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Page_Load is attached before base.OnInit runs, so it is in place before the Load event
		/// it handles.
		/// </summary>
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
