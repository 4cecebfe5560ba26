/*
 * Code-behind for the update service inspection user control, the one the update applet's PageUrl
 * points to. ASP.NET fills its protected fields from the markup controls that share their IDs.
 * During OnInit, the empty Page_Load is hooked to the Load event.
 */
using System;
using System.Web.UI;
using Welririx.UI;
using Welririx.Core;
using Welririx.Core.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement.Operations;

namespace Welririx.AssetManagement.Water
{
    public class WMSUpdateServiceInsp : System.Web.UI.UserControl
	{
        /// <summary>
        /// Each field must keep the same name as its control ID in the markup. A field renamed on
        /// one side only is left null.
        /// </summary>
        protected EditBox ebInspKey;
        protected AssetControl ACAsset;
        protected  EditBox inspTypeEditBox;
        protected  EditBox assetLengthEditBox;
        protected  DropDownBox ddbLengthUOM;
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
        protected  EditBox completedByEditBox;
        protected  GroupBox GroupBox2;
        protected Grid GridIndexes;
        protected AttachmentsCtl AttachmentsCtl1;
        protected  HTMLComments HTMLComments1;
        protected Grid gdSafetyMessage;
        protected  EditBox ebPlanKey;
        protected GroupBox CommentGroupBox;        

		/// <summary>
		/// Empty, so the Load subscription made in InitializeComponent does no work.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first, so the Load handler is attached before the base
			// control initialises.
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
