/*
 * Code-behind for a user control on a service inspection update tab page. It declares fields for a
 * plan key, crew, crew leader, completed-by and the scheduled, start, completed and expire date
 * boxes, plus a grid with two columns, which ASP.NET binds by matching control IDs. Its Load
 * handler is wired in OnInit but has no body.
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
public class WVUpdateServiceInsp_Info : System.Web.UI.UserControl
{

	#region Web Form Designer generated code
	override protected void OnInit(EventArgs e)
	{
		// Attaches the empty Load handler before the base Init runs.
		InitializeComponent();
		base.OnInit(e);
	}
		
	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
	#endregion

    protected Welririx.UI.Web.Controls.Grid GridIndexes;
    protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
    protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
    protected Welririx.UI.Web.Controls.EditBox ebPlanKey;
    protected Welririx.UI.Web.Controls.EditBox completedByEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewLeaderEditBox;
    protected Welririx.UI.Web.Controls.EditBox expireDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox completedDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox startDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewEditBox;
    protected Welririx.UI.Web.Controls.EditBox scheduledDateEditBox;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
    protected Welririx.UI.Web.Controls.TabPage tpInfo;

	// EVENT HANDLER SECTION
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
}
