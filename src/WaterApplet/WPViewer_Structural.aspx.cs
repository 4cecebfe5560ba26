/*
 * Code-behind for a user control that shows an asset's structural and usage fields: unit type,
 * model and serial numbers, manufacturer, outlet, flow, trim, RPMs, total dynamic, average monthly
 * and total usage with their units, expected life and MTBF. ASP.NET binds each protected field to
 * the markup control with the same ID. The only logic is wiring the Load event at init.
 */
using System;
using Welririx;
using Welririx.UI.Web.Controls;
namespace Welririx.AssetManagement.Water
{
	public class WPViewer_Structural : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.EditBox EBUnitType;
    protected Welririx.UI.Web.Controls.EditBox EBModelNo;
    protected Welririx.UI.Web.Controls.EditBox EBSerialNo;
    protected Welririx.UI.Web.Controls.EditBox EBMotorSerialNo;
    protected Welririx.UI.Web.Controls.EditBox EBOutlet;
    protected Welririx.UI.Web.Controls.EditBox EBFlow;
    protected Welririx.UI.Web.Controls.EditBox EBTrim;
    protected Welririx.UI.Web.Controls.EditBox EBRpms;
    protected Welririx.UI.Web.Controls.EditBox EBTotalDynamic;
    protected Welririx.UI.Web.Controls.EditBox EBAveMonthlyUsage;
    protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
    protected Welririx.UI.Web.Controls.EditBox EBFlowUOM;
    protected Welririx.UI.Web.Controls.EditBox EBAveMonthlyUsageUOM;
    protected Welririx.UI.Web.Controls.EditBox EBTotalUsageUOM;
    protected Welririx.UI.Web.Controls.EditBox EBExpectedLife;
    /// <summary>
    /// A drop-down rather than an edit box, so the unit for expected life is picked from a list.
    /// </summary>
    protected Welririx.UI.Web.Controls.DropDownBox ddbExpLifeUOM;
    protected Welririx.UI.Web.Controls.EditBox EBMTBF;
    protected Welririx.UI.Web.Controls.DropDownBox ddbMtbfUOM;
    protected Welririx.UI.Web.Controls.EditBox EBTotalUsage;

	  private void Page_Load(object sender, System.EventArgs e)
	  {
	  }

	  protected override void OnInit(EventArgs e) {

	    InitializeComponent();
	    base.OnInit(e);
	  }

	  private void InitializeComponent() {
	    this.Load += new System.EventHandler(this.Page_Load);
	  }

	}
}
