using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.Core;

/// <summary>
///	This class is the page behind the Remove Asset screen for a water valve.
/// <p> Created on 11 Oct 2012 7:30:18 AM</p>
/// </summary>

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// This page has no logic of its own. Its fields are only bound to controls declared in the
    /// markup.
    /// </summary>
    public class RemoveWaterValve : Welririx.UI.Web.Controls.Page
    {
        #region Private variables
        /// <summary>
        /// ASP.NET binds each protected field to the markup control with the same id. Renaming a
        /// field without also renaming that control leaves the field null.
        /// </summary>
        protected EditBox ebRemovalDate;
	    protected EditBox ebAssetID;
	    protected NavigationBar nbRemoveAsset;
	    protected EditBox ebPosition;
	    protected EditBox ebAddress;
	    protected EditBox ebInstalledDate;
	    protected GroupArea gaAssetInformation;
	    protected EditBox ebServiceStatus;
	    protected GroupArea gaAssetInventory;
	    protected EditBox ebReading;
	    protected TextTemplate ttRecordZeroReading;
	    protected CheckBox chkZeroReading;
	    protected GroupArea gaUsageReading;
	    protected GroupArea GroupArea1;
        #endregion

        #region Page Events
        /// <summary>
        /// Handles the page's Load event.
        /// </summary>
        /// <pattern-version>1.0</pattern-version>
        private void Page_Load(Object sender, EventArgs e)
        {
        }
        #endregion

		#region Web Form Designer generated code
        /// <summary>
        /// OnInit - called by ASP.NET runtime to initialize this Page
        /// </summary>
        /// <remarks>This method-level comment was generated automatically.</remarks>
        /// <pattern-version>1.0</pattern-version>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The handlers are attached before base.OnInit runs, so they are in place before the
            // page raises Load.
            base.OnInit(e);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks>This method-level comment was generated automatically.</remarks>
        /// <pattern-version>1.0</pattern-version>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
