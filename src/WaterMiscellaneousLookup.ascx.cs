using System;
using System.Web;
using System.Web.Security;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.EFIProxy;
using Welririx.Error;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WaterMiscellaneousLookup.
	/// </summary>
	public abstract class WaterMiscellaneousLookup : System.Web.UI.UserControl
	{
        /// <summary>
        /// The class can be abstract because ASP.NET compiles the .ascx markup into a class derived
        /// from this one. LookupWaterMiscellaneous.InitView loads it by path.
        /// </summary>
        protected EditBox EBMiscID;
        protected EditBox EBMiscType;
        protected EditBox EBArea;
        protected EditBox EBDistrict;
        protected EditBox EBMapNo;
        protected EditBox EBSubArea;
        protected EditBox EBLocation;
        protected EditBox EBOwnership;
        protected UserControlContainer UserControlContainer2;
        protected Label lblAddress;
        protected EditBox ebDescription;
        protected Label Label1;
        protected SearchRange SearchRange1;
        protected NavigationBar NavigationBar1;
        protected SearchGridLayout SearchGridLayout1;
        /// <summary>
        /// The grid and the other fields bind to markup controls by ID, so a renamed ID leaves its
        /// field null.
        /// </summary>
        protected Grid gdSearch;
        protected GridMapCoordinatorControl GridMapCoordinatorControl1;
        protected DropDownBox ddbStatus;
        protected GroupBox GroupBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Load handler is attached first.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
