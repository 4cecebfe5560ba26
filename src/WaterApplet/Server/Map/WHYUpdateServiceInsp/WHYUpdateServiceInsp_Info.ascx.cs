using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;
using Welririx.Core;

using Welririx.Core.Business;
using Welririx.Core.Persistence;
using Welririx.Core.Security;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Info tab control. ASP.NET fills these fields only when each field name matches a control ID
    /// in the markup. Page_Load does nothing.
    /// </summary>
    public class WHYUpdateServiceInsp_Info:System.Web.UI.UserControl
    {
        protected Welririx.UI.Web.Controls.Grid GridIndexes;
        protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
        protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
        protected EditBox ebPlanKey;
        protected EditBox completedByEditBox;
        protected EditBox crewLeaderEditBox;
        protected EditBox expireDateEditBox;
        protected EditBox completedDateEditBox;
        protected EditBox startDateEditBox;
        protected EditBox crewEditBox;
        protected EditBox scheduledDateEditBox;       
        protected GroupBox GroupBox2;
        protected TabPage tpInfo;
	

#region Event Handlers

	/// <summary>
	/// Page Load
	/// </summary>
	/// <param name="sender">Sender</param>
	/// <param name="e">EventArgs</param>
	private void Page_Load(object sender, System.EventArgs e)
	{	}


        #endregion

        #region Page and Control Overrides

        /// <summary>
        /// The Load handler is wired before base.OnInit runs, so it is attached before the
        /// control's lifecycle continues.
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

        #endregion
    }
}
