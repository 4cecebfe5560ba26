/*
 * Code-behind for the page that WaterStorageUnitApplet.CreatePageURL names, where a new water
 * storage unit's ID, description, location fields and address are entered. It derives from the
 * Welririx Page through the using alias. Its fields are bound to the markup by control ID, and the
 * page adds no logic of its own beyond wiring its Load handler.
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
using Welririx.Property;
using Page = Welririx.UI.Web.Controls.Page;


namespace Welririx.AssetManagement.Water
{
    public class CreateWaterStorageUnitAsset : Page
	{
        #region Local Variables

        protected NavigationBar NBCreateAsset;
        protected NavigationBar NavigationBar1;
        protected EditBox EBZCoordinate;
        protected EditBox EBYCoordinate;
        protected EditBox EBXCoordinate;
        protected EditBox EBParcel;
        protected EditBox EBMapNumber;
        protected EditBox EBLocation;
        protected EditBox EBDistrict;
        protected EditBox EBSubArea;
        protected EditBox EBArea;
        protected GroupBox GroupBox2;
        protected EditBox EBAssetDescription;
        /// <summary>
        /// WaterStorageUnitApplet attaches its duplicate-ID validation message to the control with
        /// this ID, EBUnitID, so renaming it breaks that message.
        /// </summary>
        protected EditBox EBUnitID;
        protected AddressControl uccAddress;
        protected UCCBindOverride uccBindOverride1;
        protected GroupBox GroupBox1;
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Page_Load is subscribed here, before base.OnInit, so it is attached before Load.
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
