using System;

using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
/// <summary>
/// Viewer control for associated data. The AssetControl fields show linked assets. Each field is
/// bound to the markup control with the same ID, so names must stay in step.
/// </summary>
public class WNDViewer_Associated : System.Web.UI.UserControl
{
	protected Welririx.UI.Web.Controls.EditBox EBInstalledDate;
	protected Welririx.UI.Web.Controls.EditBox EBExpireDate;
	protected Welririx.UI.Web.Controls.EditBox EBExpiredBy;
	protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
	protected Welririx.UI.Web.Controls.EditBox EBOwnership;
	protected Welririx.UI.Web.Controls.EditBox EBAsBuilt;
	protected Welririx.UI.Web.Controls.AssetControl ACWaterMain;
	protected Welririx.UI.Web.Controls.AssetControl ACSite;
	protected Welririx.UI.Web.Controls.AssetControl ACComplex;
	protected Welririx.UI.Web.Controls.AssetControl ACUsageArea;
	protected Welririx.UI.Web.Controls.AssetControl ACStreetSegment;
	protected Welririx.UI.Web.Controls.Grid gdSafetyMessage;
	protected Welririx.UI.Web.Controls.AssetControl ACIntersection;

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
	/// Empty handler, attached to Load by InitializeComponent.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{}
}

}
