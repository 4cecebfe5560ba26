namespace Welririx.AssetManagement.Water {
  using System;
  /// <summary>
  /// SubComponent Lookup 
  /// </summary>
  using System.Web.UI;
  using Welririx.Core;
  using Welririx.UI.Web.Controls;  
  using Welririx.Core.Data;
  using Welririx.Graphics;
  using Welririx.Search;
  using Welririx.Address;

  // Search form is all of the haypage that is seperated out so that it may be
  // used as a standalone form
  public abstract class WaterMainLookup : System.Web.UI.UserControl {
#region Controls
    /// <summary>
    /// The class is abstract. The concrete control is built from the .ascx markup, which assigns
    /// these fields by matching control IDs, so a renamed field must be renamed in the markup as
    /// well.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox EBLocation;
    protected Welririx.UI.Web.Controls.EditBox EBSubArea;
    protected Welririx.UI.Web.Controls.EditBox EBMapNo;
    protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
    protected Welririx.UI.Web.Controls.Label Label1;
    protected Welririx.UI.Web.Controls.EditBox EBDistrict;
    protected Welririx.UI.Web.Controls.EditBox EBArea;
    protected Welririx.UI.Web.Controls.Grid gdSearch;
    protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
    protected Welririx.UI.Web.Controls.EditBox EBMainType;
    protected Welririx.UI.Web.Controls.EditBox EBInletID;
	  protected Welririx.UI.Web.Controls.EditBox EBInletType;
	  protected Welririx.UI.Web.Controls.GridColumn gridColumn13;
    protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
    protected Welririx.UI.Web.Controls.Label lblAddress;
    protected Welririx.UI.Web.Controls.EditBox ebDescription;
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
    protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
    protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
    protected Welririx.UI.Web.Controls.AssetControl ACMainTo;
    protected Welririx.UI.Web.Controls.AssetControl ACMainFrom;
    protected Welririx.UI.Web.Controls.EditBox EBParLineNo;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
#endregion
  /// <summary>
  /// This method is empty, but InitializeComponent attaches it to Load, so deleting it breaks the
  /// build.
  /// </summary>
  void  Page_Load(System.Object sender, System.EventArgs e) {
  }

      #region Web Form Designer generated code
      /// <summary>
      /// Page_Load must be attached during Init, before the Load phase is raised. Without
      /// InitializeComponent the handler is never called.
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
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.Load += new System.EventHandler(this.Page_Load);

      }
    #endregion
  }

}//end of namespace
