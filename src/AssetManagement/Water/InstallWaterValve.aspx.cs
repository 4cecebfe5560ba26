/*
 * Declares control fields for the page and hooks an empty Load handler, so the page runs no logic
 * of its own. OnInit calls InitializeComponent to attach Page_Load to the Load event, then passes
 * on to the base class.
 */
using System;

namespace Welririx.AssetManagement.Water
{
    public class InstallWaterValve : Welririx.UI.Web.Controls.Page
    {
        /// <summary>
        /// These protected fields have no initializers; the designer ties them to controls in the
        /// page markup, so renaming one alone leaves it unbound.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox ebInstalledDate;
        protected Welririx.UI.Web.Controls.EditBox ebAssetId;
        protected Welririx.UI.Web.Controls.GroupArea gaAssetInformation;
        protected Welririx.UI.Web.Controls.EditBox ebServiceStatus;
        protected Welririx.UI.Web.Controls.EditBox ebAddressKey;
        protected Welririx.UI.Web.Controls.GroupArea GroupArea1;
        protected Welririx.UI.Web.Controls.GroupArea gaAssetInventory;
        protected Welririx.UI.Web.Controls.EditBox ebReading;
        protected Welririx.UI.Web.Controls.TextTemplate ttRecordZeroReading;
        protected Welririx.UI.Web.Controls.CheckBox chkZeroReading;
        protected Welririx.UI.Web.Controls.GroupArea gaUsageReading;
        protected Welririx.UI.Web.Controls.EditBox ebPosition;
        protected Welririx.UI.Web.Controls.Label lblAddress;
        protected Welririx.Property.AddressControl AddressControl;
        protected Welririx.UI.Web.Controls.NavigationBar nbInstallValve;
        protected Welririx.UI.Web.Controls.GroupArea gaContainer;

        /// <summary>
        /// Empty, so loading has no effect; InitializeComponent already subscribes it, so load-time
        /// logic can go here.
        /// </summary>
        private void Page_Load (object sender, System.EventArgs e)
        {
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Runs after InitializeComponent, so the Load subscription is in place before base
            // initialization continues.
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
