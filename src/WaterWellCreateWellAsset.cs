/*
 * Code-behind for a create-asset page. It declares the unit ID and description edit boxes,
 * location fields (area, sub-area, district, location, map number, parcel and X, Y, Z
 * coordinates), an address control, a bind-override control, navigation bars and group boxes,
 * which ASP.NET fills from markup controls with matching IDs. OnInit wires Page_Load to Load;
 * Page_Load has no body, so behaviour comes from the Welririx Page base class and the controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	///		Summary description for WaterWellCreateWellAsset.
	/// </summary>
public class WaterWellCreateWellAsset : Welririx.UI.Web.Controls.Page
{
    protected Welririx.UI.Web.Controls.NavigationBar NBCreateAsset;
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.EditBox EBZCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBYCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBXCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBParcel;
    protected Welririx.UI.Web.Controls.EditBox EBMapNumber;
    protected Welririx.UI.Web.Controls.EditBox EBLocation;
    protected Welririx.UI.Web.Controls.EditBox EBDistrict;
    protected Welririx.UI.Web.Controls.EditBox EBSubArea;
    protected Welririx.UI.Web.Controls.EditBox EBArea;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
    protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
    /// <summary>
    /// EBUnitID is the control name that WaterWellApplet targets with its duplicate-ID validation
    /// message.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox EBUnitID;
    protected Welririx.Property.AddressControl uccAddress;
    protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
    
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

    private void Page_Load(object sender, EventArgs e)
    {

    }
}
}
