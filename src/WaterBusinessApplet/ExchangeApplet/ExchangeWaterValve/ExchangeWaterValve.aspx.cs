using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Welririx.UI;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.UI;
	using Welririx.UI.Web.Controls;
	
	using Welririx.Core;

	using Welririx.Modules.Terrain.Navigation;
	using Welririx.Controller.Terrain;
	using Welririx.Data.Terrain;
	using Welririx.Common.Search;
	using Welririx.Data.Common.PrimaryKey;

	using Welririx.Controller.Trace.LinearEvent;
	using Welririx.Data.Terrain.Trace.LinearEvent;

	/// <summary>
	/// Summary description for ExchangeWaterValve.
	/// </summary>
	public class ExchangeWaterValve : Welririx.UI.Web.Controls.Page
	{
		#region Declarations

		/// <summary>
		/// ASP.NET fills each field from the markup control whose ID matches the field name
		/// exactly. If a control is renamed or removed in the markup, its field is left null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetId;
		protected Welririx.UI.Web.Controls.EditBox ebInstallableAssetReading;
		protected Welririx.UI.Web.Controls.CheckBox chkInstallableAssetZeroReading;
		protected Welririx.UI.Web.Controls.TextTemplate ttRecordZeroReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeAssetInformationGroupArea;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetId;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetReading;
		protected Welririx.UI.Web.Controls.TextTemplate ttEstimateReading;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetServiceStatus;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetAddress;
		protected Welririx.UI.Web.Controls.EditBox ebRemovableAssetPosition;
		protected Welririx.UI.Web.Controls.EditBox ebInstalledDate;
		protected Welririx.UI.Web.Controls.TextTemplate ttOldAssetRecordZeroReading;
		protected Welririx.UI.Web.Controls.CheckBox chkRemovableAssetZeroReading;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeRemovedAssetGroupArea;
		protected Welririx.UI.Web.Controls.EditBox ebExchangeDate;
		protected Welririx.UI.Web.Controls.NavigationBar nbExchangeWaterValve;
		/// <summary>
		/// This must stay a TextBox subclass, because InitializeComponent casts it to TextBox to
		/// subscribe to TextChanged.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebInstallableServiceStatus;
		protected Welririx.UI.Web.Controls.GroupArea ExchangeInstalledAssetGroupArea;

		#endregion
      
		#region Events

		/// <summary>
		///		This event method executes when the web Page has been loaded.
		/// </summary>
		/// <remarks>
		///		Add any logic to this event method here that you want to have execute when
		///		the Page is loaded.
		///	</remarks>
		/// <param name="sender">
		///		The source of the event.
		///	</param>
		/// <param name="e">
		///		Event arguments passed to this event method.
		///	</param>
		private void Page_Load(object sender, System.EventArgs e)
		{			

		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit raises Init, so the Load and TextChanged
		/// handlers are attached before any later lifecycle phase.
		/// </summary>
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
			((System.Web.UI.WebControls.TextBox) (this.ebInstallableServiceStatus)).TextChanged += new System.EventHandler(this.EditBox1_TextChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// This handler is bound to ebInstallableServiceStatus, not to a control named EditBox1.
		/// TextChanged is raised on postback, after Load, and only when the posted text differs
		/// from the value kept in view state.
		/// </summary>
		private void EditBox1_TextChanged(object sender, EventArgs e)
		{
          
		}
	}
}
