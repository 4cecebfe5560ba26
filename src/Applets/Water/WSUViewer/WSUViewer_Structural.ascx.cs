/*
 * Code-behind for a viewer structural tab that declares edit boxes for measured and descriptive
 * unit properties and a unit-of-measure drop-down for each measured value. It only declares
 * controls for ASP.NET binding and wires an empty Load handler; any conversion or loading of units
 * is done elsewhere.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Query;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
    public class WSUViewer_Structural : System.Web.UI.UserControl
    {
        /// <summary>
        /// Descriptive fields: unit type, model, serial number, pressure zone and manufacturer.
        /// ebManufacturer keeps its lower-case prefix, and the field name must match the markup ID
        /// exactly.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBUnitType;
        protected Welririx.UI.Web.Controls.EditBox EBModelNumber;
        protected Welririx.UI.Web.Controls.EditBox EBSerialNumber;
        protected Welririx.UI.Web.Controls.EditBox EBPressureZone;
        /// <summary>
        /// Measured values: diameter, height, thickness, depth, capacity, water level and ground
        /// elevation. Overflow elevation is declared last.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox EBDiameter;
        protected Welririx.UI.Web.Controls.EditBox EBHeight;
        protected Welririx.UI.Web.Controls.EditBox EBThickness;
        protected Welririx.UI.Web.Controls.EditBox EBDepth;
        protected Welririx.UI.Web.Controls.EditBox EBCapacity;
        protected Welririx.UI.Web.Controls.EditBox EBWaterLevel;
        protected Welririx.UI.Web.Controls.EditBox EBGroundElev;
        protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
        /// <summary>
        /// Each unit-of-measure drop-down is named after the edit box it pairs with, for example
        /// ddbDiameterUOM with EBDiameter and ddbOverflowElevUOM with EBOverflowElev.
        /// </summary>
        protected Welririx.UI.Web.Controls.DropDownBox ddbDiameterUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbHeightUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbThicknessUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbDepthUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbGroundElevUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbOverflowElevUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbWaterLevelUOM;
        protected Welririx.UI.Web.Controls.DropDownBox ddbCapacityUOM;
        protected Welririx.UI.Web.Controls.EditBox EBOverflowElev;

        private void Page_Load(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// InitializeComponent is called first so the Load subscription exists before the base
        /// init.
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
    }
}
