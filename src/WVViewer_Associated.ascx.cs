/*
 * Code-behind for an asset viewer tab user control that declares edit boxes for dates, status,
 * ownership, as-built and obstruction values, asset controls for related assets, and a safety
 * message grid. ASP.NET assigns each field from the markup control with the same ID. OnInit wires
 * a Load handler that has no body, so the control only exposes these fields.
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
public class WVViewer_Associated : System.Web.UI.UserControl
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
    protected Welririx.UI.Web.Controls.EditBox EBManufactured;
    protected Welririx.UI.Web.Controls.EditBox EBPurchased;
    protected Welririx.UI.Web.Controls.EditBox EBInstalledDate;
    protected Welririx.UI.Web.Controls.EditBox EBExpireDate;
    protected Welririx.UI.Web.Controls.EditBox EBExpiredBy;
    protected Welririx.UI.Web.Controls.EditBox EBServiceStatus;
    protected Welririx.UI.Web.Controls.EditBox EBOwnership;
    protected Welririx.UI.Web.Controls.EditBox EBAsBuilt;
    protected Welririx.UI.Web.Controls.EditBox EBObstruction;
    /// <summary>
    /// The seven AssetControl fields each refer to a separate markup control, and each needs its
    /// own matching ID there.
    /// </summary>
    protected Welririx.UI.Web.Controls.AssetControl ACWaterMain;
    protected Welririx.UI.Web.Controls.AssetControl ACSite;
    protected Welririx.UI.Web.Controls.AssetControl ACComplex;
    protected Welririx.UI.Web.Controls.AssetControl ACUsageArea;
    protected Welririx.UI.Web.Controls.AssetControl ACStreetSegment;
    protected Welririx.UI.Web.Controls.AssetControl ACServiceLine;
    protected Welririx.UI.Web.Controls.Grid gdSafetyMessage;
    protected Welririx.UI.Web.Controls.AssetControl ACIntersection;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
}
