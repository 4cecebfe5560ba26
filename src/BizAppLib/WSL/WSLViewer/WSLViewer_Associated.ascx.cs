/*
 * Code-behind for the associated-data tab of a service line viewer. It declares edit boxes for
 * installed and expiry details, service status, ownership and as-built data, asset pickers for the
 * related water main, site, complex, usage area and street segment, and a safety message grid, all
 * bound by control ID.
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

namespace Welririx.AssetManagement.Water
{
    public class WSLViewer_Associated : UserControl
	{
        protected EditBox EBInstalledDate;
        protected EditBox EBExpireDate;
        protected EditBox EBExpiredBy;
        protected EditBox EBServiceStatus;
        protected EditBox EBOwnership;
        protected EditBox EBAsBuilt;
        protected AssetControl ACWaterMain;
        protected AssetControl ACSite;
        protected AssetControl ACComplex;
        protected AssetControl ACUsageArea;
        protected Grid gdSafetyMessage;
        protected AssetControl ACStreetSegment;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Page_Load is attached during Init, so it is in place before Load fires.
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
