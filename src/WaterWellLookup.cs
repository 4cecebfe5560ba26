/*
 * Abstract code-behind base for a water well lookup user control; because it is abstract, it is
 * used only through a derived class, such as the one ASP.NET generates from markup. It declares
 * the search form fields (well ID, type, description, service status box and status drop-down,
 * area, sub-area, district, location and map number), a search range, an address label, a
 * container control, a navigation bar, a search grid layout, a grid-map coordinator and a search
 * grid with two columns. OnInit wires a Load handler with an empty body.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace Welririx.AssetManagement.Water
{
public abstract class WaterWellLookup : System.Web.UI.UserControl
    {

	#region Web Form Designer generated code

	override protected void OnInit(EventArgs e)
	{
		InitializeComponent();
		base.OnInit(e);
	}
		
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
	#endregion

    protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
    protected Welririx.UI.Web.Controls.EditBox EBMapNo;
    protected Welririx.UI.Web.Controls.EditBox EBLocation;
    protected Welririx.UI.Web.Controls.EditBox EBDistrict;
    protected Welririx.UI.Web.Controls.SearchRange SearchRange1;
    protected Welririx.UI.Web.Controls.Label Label1;
    protected Welririx.UI.Web.Controls.EditBox EBSubArea;
    protected Welririx.UI.Web.Controls.EditBox EBArea;
    protected Welririx.UI.Web.Controls.EditBox EBWellType;
    protected Welririx.UI.Web.Controls.EditBox EBWellID;
    protected Welririx.UI.Web.Controls.GroupBox GBWaterWellLookup;
    protected Welririx.UI.Web.Controls.EditBox ebDescription;
    protected Welririx.UI.Web.Controls.UserControlContainer UserControlContainer2;
    protected Welririx.UI.Web.Controls.Label lblAddress;
    protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
    protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
    protected Welririx.UI.Web.Controls.GridMapCoordinatorControl GridMapCoordinatorControl1;
    protected Welririx.UI.Web.Controls.DropDownBox ddbStatus;
    protected Welririx.UI.Web.Controls.Grid gdSearch;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{

	}
}
}
