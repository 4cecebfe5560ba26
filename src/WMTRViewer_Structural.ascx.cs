using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Welririx.Core.Business;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Error;
namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMTRViewer_Structural.
	/// </summary>
    public class WMTRViewer_Structural : UserControl
    {
        /// <summary>
        /// Each protected field is bound to the markup control with the same ID, so renaming either
        /// the field or the ID leaves the field null at run time.
        /// </summary>
        protected EditBox EBUnitType;
        protected EditBox EBModelNo;
        protected EditBox EBSerialNo;
        protected EditBox EBAveMonthlyUsage;
        protected EditBox ebAmuUOM;
        protected EditBox ebTotUsageUOM;
        protected EditBox ebManufacturer;
        protected EditBox ebServiceType;
        protected EditBox ebMeterSize;
        protected DropDownBox ddbSizeUOM;
        protected CheckBox cbBypass;
        protected EditBox ebPressureZone;
        protected EditBox EBTotalUsage;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent runs before base.OnInit so the Load handler is attached before the
        /// base Init logic runs.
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
