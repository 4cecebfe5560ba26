/*
 * Code-behind for the WMC service inspection update control: it only declares the controls the
 * markup places on the page and hooks an empty Page_Load, so field names must match the control
 * IDs in the markup for ASP.NET to bind them.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.Property;
	using Welririx.Core;
	using Welririx.Utility;
	using Welririx.UI.Web.Controls;
	using Welririx.Security;
	using Welririx.Core.Data;

	public class WMCUpdateServiceInsp : System.Web.UI.UserControl
	{
	
		/// <summary>
		/// Renaming any of these fields without changing the matching control ID in the markup
		/// leaves that field null.
		/// </summary>
		protected EditBox ebInspKey ;
		protected EditBox inspTypeEditBox ;
		protected AssetControl ACAsset ;
		protected EditBox assetLengthEditBox ;
		protected DropDownBox ddbLengthUOM ;
		protected EditBox assetWidthEditBox ;
		protected DropDownBox ddbWidthUOM ;
		protected Welririx.UI.Web.Controls.Button infoButton ;
		protected GroupBox GroupBox1 ;
		protected EditBox scheduledDateEditBox ;
		protected EditBox crewEditBox ;
		protected EditBox startDateEditBox ;
		protected EditBox completedDateEditBox ;
		protected EditBox expireDateEditBox ;
		protected EditBox crewLeaderEditBox ;
		protected EditBox completedByEditBox ;
		protected GroupBox GroupBox2 ;
		protected Grid GridIndexes ;
		protected AttachmentsCtl AttachmentsCtl1 ;
		protected HTMLComments HTMLComments1 ;
		protected EditBox ebUsageReading ;
		protected Grid gdSafetyMessage;
		protected EditBox ebPlanKey ;
		protected GroupBox CommentGroupBox ;
	
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so the Load handler is attached before
			// the Init stage finishes.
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
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
