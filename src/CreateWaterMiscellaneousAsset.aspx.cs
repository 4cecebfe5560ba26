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
	/// Summary description for CreateWaterMiscellaneousAsset.
	/// </summary>
	public class CreateWaterMiscellaneousAsset : Welririx.UI.Web.Controls.Page
	{
        /// <summary>
        /// Each protected field is bound to the markup control with the same ID, so renaming either
        /// the field or the ID leaves the field null at run time.
        /// </summary>
        protected NavigationBar NBCreateAsset;
        protected NavigationBar NavigationBar1;
        protected EditBox EBZCoordinate;
        protected EditBox EBYCoordinate;
        protected EditBox EBXCoordinate;
        protected EditBox EBParcel;
        protected EditBox EBMapNumber;
        protected EditBox EBLocation;
        protected EditBox EBDistrict;
        protected EditBox EBSubArea;
        protected EditBox EBArea;
        protected GroupBox GroupBox2;
        protected EditBox EBAssetDescription;
        protected EditBox EBUnitID;        
        protected Welririx.Property.AddressControl uccAddress;
        protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
        protected GroupBox GroupBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so the Load handler is attached before the
		/// base Init logic runs.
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
