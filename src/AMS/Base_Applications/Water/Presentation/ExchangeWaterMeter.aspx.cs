/*
 * Code-behind for a page whose controls fall into three GroupAreas (exchange information, the
 * removed asset and the installed asset) plus a navigation bar. The removed and installed sides
 * both have an asset ID, a reading, a zero-reading check box, a reader code, a reason, field notes
 * and a service status. Exchange date, installed date, reading source and exchanged-by sit beside
 * them. No behaviour lives here beyond wiring an empty Load handler during OnInit.
 */
namespace Welririx.AssetManagement.Water
{
	using System;
	using Core.UILib.AccessControl;
    using System.Web.UI;
	using Welririx.UI.Web.Controls;
	
	public class ExchangeWaterMeter : Welririx.UI.Web.Controls.Page
	{
		/// <summary>
		/// Each field name must match a control ID in the markup. If one side is renamed without
		/// the other, that field stays null at run time.
		/// </summary>
		protected Welririx.UI.Web.Controls.TextTemplate ttRecordZeroReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeAssetInformationGroupArea;
		protected Welririx.UI.Web.Controls.TextTemplate ttEstimateReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeRemovedAssetGroupArea;
		protected Welririx.UI.Web.Controls.EditBox ebReadingSource;
		protected Welririx.UI.Web.Controls.EditBox ebExchangedBy;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeInstalledAssetGroupArea;
		protected Welririx.UI.Web.Controls.TextTemplate ttOldMeterRecordZeroReading;
		protected Welririx.UI.Web.Controls.EditBox ebInstalledDate;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetReading;
		protected Welririx.UI.Web.Controls.CheckBox chkInstallableAssetZeroReading;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetId;
		protected Welririx.UI.Web.Controls.CheckBox chkRemovableAssetZeroReading;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetId;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetReading;
		protected Welririx.UI.Web.Controls.EditBox ebExchangeDate;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetPosition;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetAddress;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetReaderCode;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetReason;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetFieldNotes;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetFieldNotes;
		protected Welririx.UI.Web.Controls.CheckBox chkRemovableAssetEstimated;
		protected Welririx.UI.Web.Controls.CheckBox chkRemovableAssetReadyToBill;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetReason;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetReaderCode;
		protected Welririx.UI.Web.Controls.NavigationBar nbExchangeWaterMeter;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// InitializeComponent runs before base.OnInit raises the Init event. The Load subscription
		/// therefore exists before any Init handler runs, and well before the Load stage.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
