namespace Welririx.AssetManagement.Water { 
    using System;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

    /// <summary>
    /// A UI User Control that provides a base layout and functionality for Update Service Inspections for Water Storage Units.
    /// </summary>
    public class WSUUpdateServiceInsp : UserControl
    {
        /// <summary>
        /// These fields bind to controls with the same IDs in this control's markup. Several names
        /// also appear in the _Info, _Attach and _Comments tab controls, and each declaration binds
        /// only within its own control.
        /// </summary>
        protected EditBox ebInspKey;
        protected EditBox inspTypeEditBox;
        protected AssetControl ACAsset;
        protected EditBox assetLengthEditBox;
        protected DropDownBox ddbLengthUOM;
        protected EditBox assetWidthEditBox;
        protected DropDownBox ddbWidthUOM;
        protected Button infoButton;
        protected GroupBox GroupBox1;
        protected EditBox scheduledDateEditBox;
        protected EditBox crewEditBox;
        protected EditBox startDateEditBox;
        protected EditBox completedDateEditBox;
        protected EditBox expireDateEditBox;
        protected EditBox crewLeaderEditBox;
        protected EditBox completedByEditBox;
        protected GroupBox GroupBox2;
        protected Grid GridIndexes;
        protected AttachmentsCtl AttachmentsCtl1;
        protected HTMLComments HTMLComments1;
        protected Grid gdSafetyMessage;
        protected EditBox ebPlanKey;
        protected GroupBox CommentGroupBox;

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Page_Load(object sender, EventArgs e)
        {
            //no code
        }

        /// <summary>
        /// Raises the <see cref="E:Init"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so Page_Load is attached before Init is
            // raised.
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
