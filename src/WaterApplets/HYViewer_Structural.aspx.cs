namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.SessionState;
	using Welririx.UI.Web.Controls;
	using Welririx.Security;

	/// <summary>
	///		Summary description for HYViewer_Structural.
	/// </summary>
	public class HYViewer_Structural : System.Web.UI.UserControl
	{
		/// <summary>
		/// Fields bind by ID to controls in the markup, so each name must match its control ID.
		/// </summary>
		protected EditBox EBUnitType ;
		protected EditBox EBHHeight ;
		protected EditBox EBBarrelSize ;
		protected EditBox EBPaintColor ;
		protected EditBox EBPaintType ;
		protected EditBox EBPressureZone ;
		protected EditBox EBOutletSize1 ;
		protected EditBox EBOutletSize2 ;
		protected EditBox EBOutletSize3 ;
		protected EditBox EBOutletSize4 ;
		protected EditBox EBModelNo ;
		protected EditBox EBSerialNo ;
		protected EditBox EBObstruction ;
		protected EditBox EBPacking ;
		protected EditBox EBFeederType ;
		protected EditBox EBFeederLength ;
		/// <summary>
		/// Lower-case prefix, unlike its neighbours. Keep the name as written so it still matches
		/// its control ID.
		/// </summary>
		protected EditBox ebManufacturer ;
		/// <summary>
		/// Unit-of-measure lists for the measured values above. They are bound by ID like the edit
		/// boxes.
		/// </summary>
		protected DropDownBox ddbHeightUOM ;
		protected DropDownBox ddbBarrelSizeUOM ;
		protected DropDownBox ddbOutletSizeUOM ;
		protected DropDownBox ddbFeederLengthUOM ;
		protected DropDownBox ddbFeederDiameterUOM ;
		protected EditBox EBFeederDiameter ;

		/// <summary>
		/// Empty; InitializeComponent subscribes it to Load.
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
