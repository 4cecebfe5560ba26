using System;
using System.Web;
using System.Web.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMSCreateServiceInspection.
	/// </summary>
	public class WMSCreateServiceInspection : Page
    {
        /// <summary>
        /// Each protected field is bound to the markup control with the same ID, so renaming either
        /// the field or the ID leaves the field null at run time.
        /// </summary>
        protected EditBox inspType;
        protected EditBox description;
        protected NavigationBar NavigationBar1;
        protected Button saveButton;
        protected Button button2;
        protected Button closeButton;
        protected EditBox inspTypeEditBox;
        protected Button previous1Button;
        protected EditBox assetLengthEditBox;
        protected EditBox assetWidthEditBox;
        protected EditBox completedDateEditBox;
        protected EditBox completedByEditBox;
        protected EditBox crewEditBox;
        protected EditBox crewLeaderEditBox;
        protected EditBox expireDateEditBox;
        protected EditBox scheduledDateEditBox;
        protected EditBox startDateEditBox;
        protected GroupBox scheduleGroupBox;
        protected Button infoButton;
        protected GridColumn gridSampleKey;
        protected GridColumn gridUnitNumber;
        protected GridColumn gridDesc;
        protected GridColumn gridLength;
        protected GridColumn gridWidth;
        protected GridColumn gridArea;
        protected GroupBox CommentGroupBox;
        protected HTMLComments HTMLComments1;
        protected AssetControl ACAsset;
        protected DropDownBox ddbLengthUOM;
        protected DropDownBox ddbWidthUOM;
        protected AttachmentsCtl AttachmentsCtl1;
        protected EditBox ebPlanKey;
        protected GroupBox InspTypeGroupBox;
        protected EditBox ebServiceRequest;

		/// <summary>
		/// The title is set on every Load, postbacks included, because there is no IsPostBack
		/// check.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
            HeaderTitle = "Create Service Inspection";
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Load handler is attached before the
		/// base Init logic runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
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
