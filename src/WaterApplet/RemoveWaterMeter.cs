using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Code-behind for the remove water meter page, with no load logic of its own. The protected
	/// fields bind by ID to controls in the markup, so renaming a field means renaming its control
	/// as well.
	/// </summary>
	public class RemoveWaterMeter : Page
	{
		#region Web Form Item Mapping
		protected GroupArea GroupArea1;
		protected NavigationBar nbRemoveAsset;
		protected EditBox ebAssetID;
		protected EditBox ebRemoveDate;
		protected GroupArea gaAssetInformation;
		protected EditBox ebServiceStatus;
		protected GroupArea gaAssetInventory;
		protected TextTemplate ttUsageReading;
		protected CheckBox chkEstimated;
		protected CheckBox chkReadyToBill;
		protected EditBox ebFieldNotes;
		protected EditBox ebReadingSource;
		protected EditBox ebReason;
		protected EditBox ebReading;
		protected EditBox ebReaderCode;
		protected EditBox ebReadBy;
		protected EditBox ebPosition;
		protected EditBox ebAddress;
		protected EditBox ebInstalledDate;
		protected TextTemplate ttRecordZeroReading;
		protected CheckBox chkZeroReading;
		protected EditBox ebRemovalDate;
		protected GroupArea gaUsageReading;
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent wires Page_Load before base.OnInit continues the lifecycle, so
			// the handler is attached ahead of the Load stage.
			base.OnInit(e);
		}
		#endregion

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
