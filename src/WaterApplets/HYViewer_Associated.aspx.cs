using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Security;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	///		Summary description for HYViewer_Associated.
	/// </summary>
	public class HYViewer_Associated : System.Web.UI.UserControl
	{
		/// <summary>
		/// Each field is bound by ID to a control in the user control markup. Rename the field and
		/// the control together.
		/// </summary>
		protected EditBox EBInstalledDate;
		protected EditBox EBExpireDate;
		protected EditBox EBExpiredBy;
		protected EditBox EBServiceStatus;
		protected EditBox EBOwnership;
		protected EditBox EBAsBuilt;
		protected AssetControl ACWaterValve;
		protected AssetControl ACWaterMain;
		protected AssetControl ACSite;
		protected AssetControl ACComplex;
		protected AssetControl ACUsageArea;
		protected AssetControl ACStreetSegment;
		protected Grid gdSafetyMessage;
		protected AssetControl ACIntersection;		
		protected AssetControl ACServiceLine;

		/// <summary>
		/// Empty, but kept because InitializeComponent subscribes it to Load.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The Load handler is attached before base.OnInit runs.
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
	}
}
