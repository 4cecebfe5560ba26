/*
 * Code-behind for a user control that shows structural attributes. These include unit and pipe
 * type, pipe class, schedule and gauge, diameter, length, depth and joint length with unit
 * drop-downs, direction from each end node, surface cover, soil, frost depth, friction, corrosion,
 * manufacturer, pressure zone and a locator-wire check box. Only the control fields and the empty
 * Load wiring live here.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Utils;
using Welririx.Property;
using Welririx.Utility;
using Welririx.AssetManagement;
using Welririx.UI.Web;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Common;
using Welririx.Common.Data;

namespace Welririx.AssetManagement.Water
{
	public class WMNViewer_Structural : System.Web.UI.UserControl
	{
        /// <summary>
        /// Each field must keep the ID of its control in the markup, because ASP.NET binds
        /// protected fields by matching ID.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBUnitType;
        protected Welririx.UI.Web.Controls.EditBox EBDiameter;
        protected Welririx.UI.Web.Controls.EditBox EBLength;
        protected Welririx.UI.Web.Controls.EditBox EBDepth;
        protected Welririx.UI.Web.Controls.EditBox EBJointType;
        protected Welririx.UI.Web.Controls.EditBox EBJointLength;
        protected Welririx.UI.Web.Controls.EditBox EBPipeType;

        protected Welririx.UI.Web.Controls.EditBox EBPipeClass;
        protected Welririx.UI.Web.Controls.EditBox EBPipeSchedule;
        protected Welririx.UI.Web.Controls.EditBox EBPipeGauge;
        protected Welririx.UI.Web.Controls.EditBox EBDirFromFromNode;
        protected Welririx.UI.Web.Controls.EditBox EBDirFromToNode;
        /// <summary>
        /// The only check box. Every other value on this control uses an EditBox or a DropDownBox.
        /// </summary>
        protected Welririx.UI.Web.Controls.CheckBox CBLocatorWire;
        protected Welririx.UI.Web.Controls.EditBox EBSurfaceCover;
        protected Welririx.UI.Web.Controls.EditBox EBSoilType;
        protected Welririx.UI.Web.Controls.EditBox EBFrostDepth;
        protected Welririx.UI.Web.Controls.EditBox EBFrictionFactor;
        protected Welririx.UI.Web.Controls.EditBox EBCorrosion;
        protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
        /// <summary>
        /// Only diameter, length, depth, joint length and frost depth have a unit drop-down.
        /// Friction, corrosion and the other values carry no unit field here.
        /// </summary>
        protected Welririx.UI.Web.Controls.DropDownBox ddbDiameterUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbLengthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbDepthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbJointLengthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbFrostDepthUOM;
        protected Welririx.UI.Web.Controls.EditBox EBPressureZone;

		/// <summary>
		/// Empty, so nothing is loaded into the controls by this class.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// InitializeComponent attaches Page_Load during Init, ahead of the Load event. base.OnInit
		/// then finishes the inherited Init work.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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

	}
}
