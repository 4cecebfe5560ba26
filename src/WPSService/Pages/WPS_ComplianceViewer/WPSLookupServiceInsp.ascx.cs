/*
 * Code-behind for the service inspection lookup control. It declares the search criteria controls
 * as fields bound to the markup by ID: inspTypeEditBox, ebInspNum, the acAsset picker, and the
 * srSchedDate and srCompDate search ranges. It also declares the gLookupInsp result grid with its
 * navigation bar and layout. Page_Load is wired but empty, so this class adds no behaviour beyond
 * what its controls provide.
 */
namespace Welririx.AssetManagement.Water
{
  using System;
  using System.Web.UI;
  using System.Web.UI.WebControls;

  using Welririx.Search;
  using Welririx.Core;
  using Welririx.AssetManagement;
  using Welririx.UI.Web.Controls;
  using Welririx.Core.Context;
  using Welririx.Core.Security;
  using Welririx.AssetManagement.Water;
  using Welririx.Core.Business;


  /// <summary>
  ///	The WPSLookupServiceInsp class.
  /// </summary>
  public class WPSLookupServiceInsp : System.Web.UI.UserControl
  {
    #region Controls
    protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;

    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
    protected Welririx.UI.Web.Controls.AssetControl acAsset;
    protected Welririx.UI.Web.Controls.SearchRange srSchedDate;
    protected Welririx.UI.Web.Controls.SearchRange srCompDate;
    protected Welririx.UI.Web.Controls.Grid gLookupInsp;
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.EditBox ebInspNum;
    protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
    #endregion Controls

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
