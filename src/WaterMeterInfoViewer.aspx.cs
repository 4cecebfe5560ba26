/*
 * Code-behind for an ASP.NET page built on the shared InfoViewerPage base class. ASP.NET sets its
 * protected control fields from page controls with matching IDs, and its own logic only wires an
 * empty Page_Load handler to the Load event during initialization.
 */
using System;
using Welririx.Common;
using Welririx.Multimedia;
using Welririx.Common.Objects;
using Welririx.Common.Interfaces;
using Welririx.Common.Exceptions;
using Welririx.EditGrid.Init;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Property;
using Welririx.AssetManagement.Data;
using Welririx.AssetManagement.Common.Enumerations;
using Welririx.AssetManagement.Common.Objects;
using Welririx.AssetManagement.Common.Backends;
namespace Welririx.AssetManagement.Water
{
	public class WaterMeterInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
		protected Welririx.UI.Web.Controls.EditBox EBUnitID;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		protected Welririx.UI.Web.Controls.TabPane TPViewer;
		protected Welririx.UI.Web.Controls.GridColumn gcPerfKey;

		#region New Implementation - Injected Code
		
		private void Page_Load(object sender, System.EventArgs e)
		{
     
		}

		protected override void OnInit(System.EventArgs e)
		{
			//
			// Required designer method.
			//
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// OnInit runs once per page instance, so the handler is attached once per request; adding
		/// the same subscription anywhere else would make Page_Load run twice.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(Page_Load);
		}

		#endregion
	}
}
