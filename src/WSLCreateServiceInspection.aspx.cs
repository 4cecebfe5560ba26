using System;
using System.ComponentModel;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.Web.CodeBehind;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Code-behind for the page that WSLCreateServiceInspApplet names as
    /// WSLCreateServiceInspection.aspx. The title is set on every load, including postbacks.
    /// </summary>
    public class WSLCreateServiceInspection : Welririx.UI.Web.Controls.Page
    {
        /// <summary>
        /// ASP.NET binds each protected field to the markup control with the same ID. Renaming a
        /// field without renaming the control leaves the field null at run time.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox inspType;
        protected Welririx.UI.Web.Controls.EditBox description;
        protected NavigationBar NavigationBar1;
        protected Button saveButton;
        protected Button button2;
        protected Button closeButton;
        protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
        protected Button previous1Button;
        protected Welririx.UI.Web.Controls.EditBox assetLengthEditBox;
        protected Welririx.UI.Web.Controls.EditBox assetWidthEditBox;
        protected Welririx.UI.Web.Controls.EditBox completedDateEditBox;
        protected Welririx.UI.Web.Controls.EditBox completedByEditBox;
        protected Welririx.UI.Web.Controls.EditBox crewEditBox;
        protected Welririx.UI.Web.Controls.EditBox crewLeaderEditBox;
        protected Welririx.UI.Web.Controls.EditBox expireDateEditBox;
        protected Welririx.UI.Web.Controls.EditBox scheduledDateEditBox;
        protected Welririx.UI.Web.Controls.EditBox startDateEditBox;
        protected Welririx.UI.Web.Controls.GroupBox scheduleGroupBox;
        protected Button infoButton;
        protected GridColumn gridSampleKey;
        protected GridColumn gridUnitNumber;
        protected GridColumn gridDesc;
        protected GridColumn gridLength;
        protected GridColumn gridWidth;
        protected GridColumn gridArea;
        protected Welririx.UI.Web.Controls.GroupBox CommentGroupBox;
        protected Welririx.UI.Web.Controls.HTMLComments HTMLComments1;
        protected Welririx.UI.Web.Controls.AssetControl ACAsset;
        protected Welririx.UI.Web.Controls.DropDownBox ddbLengthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbWidthUOM;
        protected Welririx.UI.Web.Controls.AttachmentsCtl AttachmentsCtl1;
        protected Welririx.UI.Web.Controls.EditBox ebPlanKey;
        protected GroupBox InspTypeGroupBox;
        protected EditBox ebServiceRequest;

        //*************************************************************************
        //Method:  Page_Load
        //
        //Parameters:   
        //      object   sender  - The sender object.
        //      EventArgs e      - The event arguments.
        //
        //Returns:  Nothing
        //*************************************************************************
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Sets the title of the page that is displayed in the browser's title bar.
            HeaderTitle = "Create Service Inspection";
        }

        /// <summary>
        /// Raises the <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// Required for Visual Studio Designer support.
        /// </remarks>
        protected override void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Page Designer
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so Page_Load is attached before base
            // initialisation and before Load can fire. Without it HeaderTitle is never set.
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
