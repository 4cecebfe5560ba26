/*
 * Code-behind for a structural tab user control that declares the edit boxes and drop-down boxes
 * for asset attributes such as unit type, pressure zone, pressures, model and serial numbers,
 * elevation, size, expected life, total usage, MTBF and operator depth. ASP.NET fills each field
 * from the markup control with the same ID, and OnInit attaches a Load handler whose body is
 * empty.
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
public class WVViewer_Structural : System.Web.UI.UserControl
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
    protected Welririx.UI.Web.Controls.EditBox EBUnitType;
    protected Welririx.UI.Web.Controls.EditBox EBPressureZone;
    protected Welririx.UI.Web.Controls.EditBox EBHighPressure;
    protected Welririx.UI.Web.Controls.EditBox EBLowPressure;
    protected Welririx.UI.Web.Controls.EditBox EBModelNumber;
    protected Welririx.UI.Web.Controls.EditBox EBSerialNumber;
    protected Welririx.UI.Web.Controls.EditBox EBElevation;
    protected Welririx.UI.Web.Controls.EditBox EBStatus;
    protected Welririx.UI.Web.Controls.DropDownBox ddbDirection;
    protected Welririx.UI.Web.Controls.EditBox EBNumberOfTurnsToOpen;
    protected Welririx.UI.Web.Controls.EditBox EBSize;
    protected Welririx.UI.Web.Controls.EditBox EditBox3;
    /// <summary>
    /// Units of measure come in two forms here: the high pressure, low pressure and total usage
    /// units are edit boxes, while the size, operator depth, elevation, expected life and MTBF
    /// units are drop-down boxes.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox EBHighPressureUOM;
    protected Welririx.UI.Web.Controls.EditBox EBLowPressureUOM;
    protected Welririx.UI.Web.Controls.DropDownBox ddbSizeUOM;
    protected Welririx.UI.Web.Controls.DropDownBox ddbOperatorDepthUOM;
    protected Welririx.UI.Web.Controls.DropDownBox ddbElevationUOM;
    protected Welririx.UI.Web.Controls.EditBox EBExpectedLife;
    protected Welririx.UI.Web.Controls.DropDownBox ddbExpLifeUOM;
    protected Welririx.UI.Web.Controls.EditBox EBTotalUsage;
    protected Welririx.UI.Web.Controls.EditBox ebTotalUsgUOM;
    protected Welririx.UI.Web.Controls.EditBox EBMTBF;
    protected Welririx.UI.Web.Controls.DropDownBox ddbMtbfUOM;
    protected Welririx.UI.Web.Controls.EditBox EBOperatorDepth;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
}
