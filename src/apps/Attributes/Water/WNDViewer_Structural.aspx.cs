using System;

using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
/// <summary>
/// Structural viewer control. Each field is bound to the markup control sharing its ID, so the two
/// must keep the same name.
/// </summary>
public class WNDViewer_Structural : System.Web.UI.UserControl
{
	protected Welririx.UI.Web.Controls.EditBox EBUnitType;
	protected Welririx.UI.Web.Controls.EditBox EBModelNumber;
	protected Welririx.UI.Web.Controls.EditBox EBSerialNumber;
	protected Welririx.UI.Web.Controls.EditBox EBDistanceFromEndpoint;
	protected Welririx.UI.Web.Controls.EditBox EBFromEndpoint;
	protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
	protected Welririx.UI.Web.Controls.DropDownBox ddbDistanceFromEndpointUOM;
	protected Welririx.UI.Web.Controls.Label lbNode;
	protected Welririx.UI.Web.Controls.EditBox EBPressureZone;

	#region Web Form Designer generated code
	override protected void OnInit(EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		base.OnInit(e);
	}
		
	/// <summary>
	///		Required method for Designer support - do not modify
	///		the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
	#endregion

	/// <summary>
	/// Empty handler, attached to Load.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{}
}

}
