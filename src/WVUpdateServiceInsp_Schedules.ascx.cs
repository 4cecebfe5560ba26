/*
 * Code-behind for a user control on a service inspection update tab page that declares six
 * schedule grids and two grid columns, bound by ASP.NET to the markup controls with the same IDs;
 * the Load handler wired in OnInit has no body.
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
public class WVUpdateServiceInsp_Schedules : System.Web.UI.UserControl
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

    protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
    protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
    /// <summary>
    /// Each of the six grid fields needs a control with the same ID in the markup, or it stays
    /// null.
    /// </summary>
    protected Welririx.UI.Web.Controls.Grid gEmpSchedule;
    protected Welririx.UI.Web.Controls.Grid gWVSchedule;
    protected Welririx.UI.Web.Controls.Grid gPeqSchedule;
    protected Welririx.UI.Web.Controls.Grid gEqSchedule;
    protected Welririx.UI.Web.Controls.Grid gVehSchedule;
    protected Welririx.UI.Web.Controls.Grid gFeqSchedule;
    protected Welririx.UI.Web.Controls.TabPage tpInfo;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
}
