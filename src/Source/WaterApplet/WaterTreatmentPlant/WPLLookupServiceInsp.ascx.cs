using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.AssetManagement.Water
{
  using System;
  using System.Web;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using Welririx.Core;
  using Welririx.Core.Business;

  using Welririx.UI.Web.Controls;

  /// <summary>
  ///	This is a User Control that is specific to WaterAssets
  /// </summary>
  public class WPLLookupServiceInsp : System.Web.UI.UserControl
  {
      #region WebControls & Data declarations

      /// <summary>
      /// Fields are bound by ASP.NET to the markup controls with the same ID; keep the names in
      /// step with the .ascx.
      /// </summary>
      protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
      protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
      protected Welririx.UI.Web.Controls.AssetControl acAsset;
      protected Welririx.UI.Web.Controls.SearchRange srSchedDate;
      protected Welririx.UI.Web.Controls.SearchRange srCompDate;
      protected Welririx.UI.Web.Controls.Grid gLookupInsp;
      protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
      protected Welririx.UI.Web.Controls.EditBox ebInspNum;
      protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
      #endregion

    #region -- Web Form Events

    /// <summary>
    /// Nothing runs on load; the applet fills the control.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {

    }

    #endregion

    #region Web Form Designer generated code

    /// <summary>
    /// InitializeComponent wires Page_Load before the base init runs.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
	  	//
	  	// CODEGEN: This call is required by the ASP.NET Web Form Designer.
	  	//
		  this.InitializeComponent();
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
		#endregion
  }
}
