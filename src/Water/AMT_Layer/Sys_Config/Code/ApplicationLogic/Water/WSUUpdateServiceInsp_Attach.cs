namespace Welririx.AssetManagement.Water { 
    using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

    /// <summary>
    /// A UI user control that presents attachment information associated with update service inspection information.
    /// </summary>
    public class WSUUpdateServiceInsp_Attach : UserControl
    {
        /// <summary>
        /// These fields bind to controls with the same IDs in this tab's markup. A field with no
        /// matching control stays null.
        /// </summary>
        protected GridColumn gcSafetyMessageKey;
        protected GridColumn gcSortOrder;
        protected AttachmentsCtl AttachmentsCtl1;
        protected TabPage tpInfo;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent runs first, so the Load handler is attached before base.OnInit
            // raises Init.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Load += new System.EventHandler(this.Page_Load);
        }
    }
}
