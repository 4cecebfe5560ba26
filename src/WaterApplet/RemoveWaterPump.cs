/*
 * Page behind the water pump removal form. It declares protected control fields for the removal
 * date, asset details, service status, reading and zero-reading option. During OnInit it attaches
 * an empty Page_Load handler, before base initialization runs.
 */
using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
namespace Welririx.AssetManagement.Water {
	public  class RemoveWaterPump : Page 	{ 
		protected EditBox ebRemovalDate;
		protected EditBox ebAssetID;
		protected NavigationBar nbRemoveAsset;
		protected EditBox ebPosition;
		protected EditBox ebAddress;
		protected EditBox ebInstalledDate;
		protected GroupArea gaAssetInformation;
		protected EditBox ebServiceStatus;
		protected GroupArea gaAssetInventory;
		protected EditBox ebReading;
		protected TextTemplate ttRecordZeroReading;
		protected CheckBox chkZeroReading;
		protected GroupArea gaUsageReading;
		protected GroupArea GroupArea1;
		
		private void Page_Load(object sender, System.EventArgs e)  {
		}

		override protected void  OnInit(EventArgs e) {
			// The Load handler is attached before base.OnInit is called.
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void  InitializeComponent() {
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
