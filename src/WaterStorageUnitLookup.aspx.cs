/*
 * Code-behind for a water storage unit search form. It has criteria boxes for unit ID, type,
 * storage type, description, status, area, sub-area, district, location and map number, plus an
 * address container and a search range. It also declares the results grid with its layout and map
 * coordinator. LookupWaterStorageUnit loads the WaterStorageUnitLookup.ascx view.
 */
using System;
using System.Web;
using System.Web.Security;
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
using Welririx.AssetManagement;
using Label = Welririx.UI.Web.Controls.Label;

using Welririx.Property;
namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// The class is abstract, and ASP.NET builds the concrete control from markup that inherits it,
    /// binding these fields by ID.
    /// </summary>
    public abstract class WaterStorageUnitLookup : UserControl
	{

        protected EditBox EBServiceStatus;
        protected EditBox EBMapNo;
        protected EditBox EBLocation;
        protected EditBox EBDistrict;
        protected SearchRange SearchRange1;
        protected Label Label1;
        protected EditBox EBSubArea;
        protected EditBox EBArea;
        protected EditBox EBStorageType;
        protected EditBox EBStorageUnitID;
        protected GroupBox GBWaterStorageUnitLookup;
        protected EditBox EBStorageUnitType;
        protected EditBox ebDescription;
        protected UserControlContainer UserControlContainer2;
        protected Label lblAddress;
        protected NavigationBar NavigationBar1;
        protected SearchGridLayout SearchGridLayout1;
        protected GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected DropDownBox ddbStatus;
        protected Grid gdSearch;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Page_Load is subscribed before base.OnInit, so it is attached when Load fires.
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
