/*
 * Code-behind for the water register info viewer page. It declares the controls that the page
 * markup binds to these fields, and its only wiring is an empty Load handler attached during
 * OnInit.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Welririx.UI.Base.Resource;
using Welririx;
using Welririx.Logging;
using Welririx.Core;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Document;
using Welririx.UI.Web.Events;
using Welririx.Presentation.DocumentRequest.Report;
using Welririx.Common;
using Welririx.Core.Data;
using Welririx.Collections.Query;
using Welririx.Core.Business;
using Welririx.ASM;
using Welririx.ASM.LoadUnLoadTypes;
using Welririx.AssetManagement;
using Welririx.AssetManagement.ManagedInterface;

namespace Welririx.AssetManagement.Water
{
	public class WaterRegisterInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
		protected Welririx.UI.Web.Controls.EditBox EBUnitID;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		protected Welririx.UI.Web.Controls.TabPane TPViewer;
		protected Welririx.UI.Web.Controls.GridColumn gcPerfKey;

		/// <summary>
		/// The handler has no body, so loading is left entirely to InfoViewerPage.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		protected override void OnInit(EventArgs e)
		{
			// The Load handler is attached before base initialization runs.
			InitializeComponent();

			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}


	}
}
