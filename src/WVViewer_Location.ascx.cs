/*
 * Code-behind for a location tab user control. It declares edit boxes for area, sub-area,
 * district, location, map number, parcel, position and X, Y, Z coordinates, a group box and an
 * address control, all bound by ASP.NET through matching control IDs; the Load handler wired in
 * OnInit is empty.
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
public class WVViewer_Location : System.Web.UI.UserControl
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

	// All declarations
    protected Welririx.UI.Web.Controls.EditBox EBArea;
    protected Welririx.UI.Web.Controls.EditBox EBSubArea;
    protected Welririx.UI.Web.Controls.EditBox EBDistrict;
    protected Welririx.UI.Web.Controls.EditBox EBLocation;
    protected Welririx.UI.Web.Controls.EditBox EBMapNumber;
    protected Welririx.UI.Web.Controls.EditBox EBParcel;
    protected Welririx.UI.Web.Controls.EditBox EBXCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBYCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBZCoordinate;
    protected Welririx.UI.Web.Controls.EditBox EBPosition;
    /// <summary>
    /// Unlike the other fields, this control type comes from the Welririx.Property namespace.
    /// </summary>
    protected Welririx.Property.AddressControl uccAddress;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox2;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
}
