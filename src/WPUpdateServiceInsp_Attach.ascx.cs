/*
 * Code-behind for the attachments tab of the water-pump inspection update control;
 * SwapRule_Attachments in WPUpdateServiceInspApplet passes its path to FillTab. It declares the
 * attachment control, two grid columns and a tab page, and its Page_Load does nothing.
 */
namespace Welririx.AssetManagement.Water
{
    using System;
    using Welririx.AssetManagement;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Exceptions;
    using Welririx.Core.TypedComponents;
    using Welririx.UI.Web.Controls;

    public class WPUpdateServiceInsp_Attach : System.Web.UI.UserControl
	{
	
		protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
		protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
		protected Welririx.UI.Web.Controls.AttachmentsCtl AttachmentsCtl1;
        protected Welririx.UI.Web.Controls.TabPage tpInfo;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
        #region Web Form Designer generated code
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">Event parameters</param>
        protected override void OnInit(EventArgs e)
        {
            // InitializeComponent runs before base.OnInit, as in the other controls here, so the
            // Load handler is in place before later lifecycle stages.
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// InitializeComponent
        /// </summary>     
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);        
        }
        #endregion
	}
}
