using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Code-behind for the meter reader code page. The protected fields bind by ID to controls in
	/// the markup, so a renamed field must match its control's ID.
	/// </summary>
	public class ManageWaterMeterReaderCode : Page
	{
		#region Web Form Item Mapping
       
		protected EditBox ebCode;
		protected EditBox ebDescription;
		protected EditBox ebExpireDate;
		protected Label lblText;
		protected Label lblBackGroundColor;
		protected CheckBox chkException;
		protected ColorSelector clsTextColor;
		protected ColorSelector clsBackGroundColor;
		protected NavigationBar nbMeterReaderCode;
		protected EditBox ebEffectiveDate;
		protected Label lblServiceRequest;
		protected EditBox ebRequestType;
		protected GroupArea gaMeterReaderCode;
        protected EditBox ebWorkOrder;
        protected CheckBox chkAssetEstimated;
        protected CheckBox chkAssetReadyToBill;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Handlers are attached in InitializeComponent before base.OnInit so they are in place for
		/// the Load stage.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
