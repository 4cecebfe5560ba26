using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Work;

namespace Welririx.AssetManagement.Water
{	
	/// <summary>
	/// Code-behind for the inspection lookup control. Each protected field is bound by ID to the
	/// markup control of the same name, so a rename must be made in both places.
	/// </summary>
	public class WMSLookupServiceInsp : System.Web.UI.UserControl
	{

		protected EditBox inspTypeEditBox;
		protected EditBox ebInspNum;
		protected SearchRange srSchedDate;
		protected GroupBox GroupBox1;
		protected AssetControl acAsset;
		protected SearchRange srCompDate;
		protected Grid gLookupInsp;
		protected NavigationBar NavigationBar1;
		protected SearchGridLayout SearchGridLayout1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent attaches the Load handler before base.OnInit runs. Keep this
			// order when adding init code.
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
		
	}
}
