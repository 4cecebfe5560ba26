/*
 * Code-behind for a user control that does no work of its own: it only holds typed references to
 * the edit boxes, drop-down boxes and group box in its markup. OnInit attaches an empty Page_Load
 * handler to the Load event, so nothing here reads or writes these controls.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Welririx.AssetManagement.Water
{
    public class WELLViewer_Structural : System.Web.UI.UserControl
    {
        /// <summary>
        /// ASP.NET fills these protected fields from markup controls whose IDs match the field
        /// names, so renaming one side alone leaves the field null.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBUnitType;
        protected Welririx.UI.Web.Controls.EditBox EBWellDepth;
        protected Welririx.UI.Web.Controls.EditBox EBAirLine;
        protected Welririx.UI.Web.Controls.EditBox EBScreenType;
        protected Welririx.UI.Web.Controls.EditBox EBScreenFrom;
        protected Welririx.UI.Web.Controls.EditBox EBScreenTo;
        protected Welririx.UI.Web.Controls.EditBox EBCasingType;
        protected Welririx.UI.Web.Controls.EditBox EBCasingDepth;
        protected Welririx.UI.Web.Controls.EditBox EBCasingDiameter;
        protected Welririx.UI.Web.Controls.EditBox EBStdWaterLevel;
        protected Welririx.UI.Web.Controls.EditBox EBPumpingTime;
        protected Welririx.UI.Web.Controls.EditBox EBDrawdown;
        protected Welririx.UI.Web.Controls.EditBox EBFlow;
        protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
        protected Welririx.UI.Web.Controls.DropDownBox ddbWellDepthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbCasingDepth;
        protected Welririx.UI.Web.Controls.DropDownBox ddbCasingDiameter;
        protected Welririx.UI.Web.Controls.DropDownBox ddbStdWaterLevel;
        protected Welririx.UI.Web.Controls.DropDownBox ddbPumpingTimeUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbDrawdownUOM;
        protected Welririx.UI.Web.Controls.EditBox EBFlowRateUOM;
        protected Welririx.UI.Web.Controls.GroupBox GBPumpTestData;

        /// <summary>
        /// Empty; once attached, it runs on every request, postbacks included.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// InitializeComponent must run during init so Page_Load is attached before the Load phase
        /// fires.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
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
