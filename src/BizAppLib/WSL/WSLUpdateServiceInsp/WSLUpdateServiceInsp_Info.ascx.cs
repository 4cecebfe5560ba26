/*
 * Code-behind for a user control that declares a service inspection's plan key, crew, crew leader
 * and scheduled, start, completed and expiry date boxes, with an indexes grid on an info tab.
 * ASP.NET binds the protected fields to the markup controls whose IDs match their names, and the
 * class's only logic is wiring its Load handler.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Json;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.DD;
using Welririx.Common.Utility;


namespace Welririx.AssetManagement.Water
{
    public class WSLUpdateServiceInsp_Info : UserControl
	{
        protected Grid GridIndexes;
        protected GridColumn gcSafetyMessageKey;
        protected GridColumn gcSortOrder;
        protected EditBox ebPlanKey;
        protected EditBox completedByEditBox;
        protected EditBox crewLeaderEditBox;
        protected EditBox expireDateEditBox;
        protected EditBox completedDateEditBox;
        protected EditBox startDateEditBox;
        protected EditBox crewEditBox;
        protected EditBox scheduledDateEditBox;
        protected GroupBox scheduleGroupBox;
        protected TabPage tpInfo;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so Page_Load is subscribed during Init,
        /// ahead of the Load phase that follows it.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
