namespace Welririx.AssetManagement.Water { 
    using System;
    using System.Web.UI;
    using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

    /// <summary>
    /// A UI user control that collects Water Storage Unit information to construct a lookup that will 
    /// be used to find an inspection.
    /// </summary>
    public class WSULookupServiceInsp : UserControl
    {
        /// <summary>
        /// ASP.NET binds these protected fields to controls with matching IDs in the markup.
        /// Renaming a field without renaming its control ID leaves the field unbound.
        /// </summary>
        protected EditBox inspTypeEditBox;
        protected GroupBox GroupBox1;
        protected AssetControl acAsset;
        protected SearchRange srSchedDate;
        protected SearchRange srCompDate;
        protected Grid gLookupInsp;
        protected NavigationBar NavigationBar1;
        protected EditBox ebInspNum;
        protected SearchGridLayout SearchGridLayout1;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Page_Load(object sender, EventArgs e)
        {
            //nothing needed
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
