/*
 * Code-behind for the page that exchanges a water pump: it holds fields for the removed and
 * installed assets' IDs, readings, zero-reading checkboxes, service statuses, address, position
 * and dates, plus a navigation bar. It has no logic of its own; Page_Load is empty and only wired
 * to the Load event.
 */
using System;
using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	public class ExchangeWaterPump : Welririx.UI.Web.Controls.Page
	{
		/// <summary>
		/// ASP.NET assigns each protected field from the markup control with the same ID, so
		/// renaming a field without its control's ID leaves it null at run time.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetId;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetReading;
		/// <summary>
		/// Paired with ttRecordZeroReading for the installed asset; the removed asset has its own
		/// pair further down.
		/// </summary>
		protected Welririx.UI.Web.Controls.CheckBox chkInstallableAssetZeroReading;
		protected Welririx.UI.Web.Controls.TextTemplate ttRecordZeroReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeAssetInformationGroupArea;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetId;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetReading;
		protected Welririx.UI.Web.Controls.TextTemplate ttEstimateReading;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetAddress;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetPosition;
		protected Welririx.UI.Web.Controls.EditBox ebInstalledDate;
		protected Welririx.UI.Web.Controls.TextTemplate ttOldAssetRecordZeroReading;
		protected Welririx.UI.Web.Controls.CheckBox chkRemovableAssetZeroReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeRemovedAssetGroupArea;
		protected Welririx.UI.Web.Controls.EditBox ebExchangeDate;
		protected Welririx.UI.Web.Controls.NavigationBar nbExchangeWaterPump;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableServiceStatus;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeInstalledAssetGroupArea;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
		/// base page's initialisation continues.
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
