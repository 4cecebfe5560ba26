/*
 * Code-behind for the create-service-inspection page. It declares controls for inspection type and
 * description, asset length and width with unit drop-downs, and a schedule group with dates, crew
 * and crew leader. It also holds a sample grid, comments, attachments, plan key, service request
 * and navigation buttons. The only logic sets the header title on load, and the fields are bound
 * to the markup by control ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Json;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.DD;
using Welririx.Common.Utility;
using Page = Welririx.UI.Web.Controls.Page;
using Button = Welririx.UI.Web.Controls.Button;

namespace Welririx.AssetManagement.Water
{
    public class WSUCreateServiceInspection : Page
	{
        #region Local Variables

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
        /// <summary>
        /// These columns lay out the sample grid: key, unit number, description, length, width and
        /// area.
        /// </summary>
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
        #endregion
        /// <summary>
        /// InitializeComponent must run here, before base.OnInit completes, so that Page_Load is
        /// attached when Load fires.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        private void Page_Load(object sender, System.EventArgs e)
        {  
            // This is set on every request, postbacks included, because there is no IsPostBack
            // check.
            HeaderTitle = "Create Service Inspection";                        
        }     
    }
}
