using System;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	///		Summary description for WSLLookupServiceInsp.
	/// </summary>
    public class WSLLookupServiceInsp : System.Web.UI.UserControl
    {
        /// <summary>
        /// Each field is bound to the markup control with the same ID. A field whose control is
        /// removed from the markup stays null.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
        protected Welririx.UI.Web.Controls.AssetControl acAsset;
        protected Welririx.UI.Web.Controls.SearchRange srSchedDate;
        protected Welririx.UI.Web.Controls.SearchRange srCompDate;
        protected Welririx.UI.Web.Controls.Grid gLookupInsp;
        protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
        protected Welririx.UI.Web.Controls.EditBox ebInspNum;
        protected SearchGridLayout SearchGridLayout1;

        private void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///		Raises OnInit.
        /// </summary>
        /// <param name="e">
        ///		A <see cref="EventArgs"/> that contains the event data.
        /// </param>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit so the Load handler is attached during
            // Init.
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
