/*
 * Code-behind for the structural tab of a service line viewer. It declares edit boxes for line,
 * pipe and service type, surface cover, property depth, municipal data and curb stop location. It
 * also holds diameter and length boxes with unit-of-measure drop-downs, a fire lane check box and
 * a tap address control, all bound by control ID.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Json;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.DD;
using Welririx.Common.Utility;
using Welririx.Property;
using CheckBox = Welririx.UI.Web.Controls.CheckBox;

namespace Welririx.AssetManagement.Water
{
    public class WSLViewer_Structural : UserControl
	{
        protected EditBox EBServiceLineType;
        protected EditBox EBPipeType;
        protected EditBox EBServiceType;
        protected EditBox EBSurfaceCover;
        protected EditBox EBDiameter;
        protected EditBox EBLength;
        protected EditBox EBPropertyDepth;
        protected EditBox EBMunicipal;
        /// <summary>
        /// The using alias makes this the Welririx CheckBox, which removes the name clash with
        /// System.Web.UI.WebControls.CheckBox.
        /// </summary>
        protected CheckBox CBFireLane;
        protected EditBox Editbox1;
        protected DropDownBox ddbDiameterUOM;
        protected DropDownBox ddbLengthUOM;
        protected AddressControl acTapAddress;
        protected EditBox EBCurbStopLoc;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }
        protected override void OnInit(EventArgs e)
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
