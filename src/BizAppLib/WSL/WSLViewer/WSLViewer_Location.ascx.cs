/*
 * Code-behind for the location tab of a service line viewer. It declares edit boxes for area,
 * sub-area, district, location, map number, parcel and X, Y and Z coordinates, plus an address
 * control. ASP.NET binds them by control ID, and the class adds only the Load wiring.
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
using Welririx.Core.SearchCriteria;
using Welririx.Common.Utility;
using Welririx.Property;

namespace Welririx.AssetManagement.Water
{
    public class WSLViewer_Location : UserControl
	{
        protected EditBox EBArea;
        protected EditBox EBSubArea;
        protected EditBox EBDistrict;
        protected EditBox EBLocation;
        protected EditBox EBMapNumber;
        protected EditBox EBParcel;
        protected EditBox EBXCoordinate;
        protected EditBox EBYCoordinate;
        protected GroupBox GroupBox2;
        protected AddressControl uccAddress;
        protected EditBox EBZCoordinate;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Page_Load is subscribed before base.OnInit, so it is ready for the Load phase.
        /// </summary>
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
