using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Error;

using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	///		Summary description for WMTR_HighLowRegister.
	/// </summary>
    public class WMTR_HighLowRegister : System.Web.UI.UserControl
    {
        /// <summary>
        /// WMTR_RegistersApplet.InitialLoad looks these controls up by the IDs ACHighReg and
        /// ACLowReg to set DisabledCanEdit. If they are renamed, that step is skipped without
        /// error.
        /// </summary>
        protected AssetControl ACHighReg;
        protected AssetControl ACLowReg;
    
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit so the Load handler is attached first.
        /// </summary>
        override protected void OnInit(EventArgs e)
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
