/*
 * Code-behind for a structural tab. It declares edit boxes for unit type, model and serial number,
 * colour, surface, condition, material, dimensions, depth, elevation, pressure zone, manufacturer
 * and usage figures, each with a unit-of-measure control beside it. No values are read or written
 * here. Page_Load is empty and OnInit only connects it to Load before base initialisation, so
 * whatever hosts this control fills the fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSViewer_Structural : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.EditBox EBUnitType;
		protected Welririx.UI.Web.Controls.EditBox EBModelNumber;
		protected Welririx.UI.Web.Controls.EditBox EBSerialNumber;
		protected Welririx.UI.Web.Controls.EditBox EBColor;
		protected Welririx.UI.Web.Controls.EditBox EBSurface;
		protected Welririx.UI.Web.Controls.EditBox EBCondition;
		protected Welririx.UI.Web.Controls.EditBox EBMaterial;
		protected Welririx.UI.Web.Controls.EditBox EBLength;
		protected Welririx.UI.Web.Controls.EditBox EBWidth;
		protected Welririx.UI.Web.Controls.EditBox EBHeight;
		protected Welririx.UI.Web.Controls.EditBox EBDiameter;
		protected Welririx.UI.Web.Controls.EditBox EBWeight;
		protected Welririx.UI.Web.Controls.EditBox EBDepth;
		protected Welririx.UI.Web.Controls.EditBox EBElevation;
		protected Welririx.UI.Web.Controls.EditBox EBPressureZone;
		protected Welririx.UI.Web.Controls.EditBox EBAverageMonthlyUsage;
		protected Welririx.UI.Web.Controls.EditBox ebManufacturer;
		/// <summary>
		/// The two usage measures take their unit from EditBox fields rather than from drop-downs.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EBAverageMonthlyUsageUOM;
		protected Welririx.UI.Web.Controls.EditBox EBTotalUsageUOM;
		/// <summary>
		/// The length, width, height, diameter, weight, depth and elevation boxes each pair with
		/// one of these DropDownBox controls for their unit of measure.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox ddbLengthUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbWidthUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbHeightUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbDiameterUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbWeightUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbDepthUOM;
		protected Welririx.UI.Web.Controls.DropDownBox ddbElevationUOM;
		protected Welririx.UI.Web.Controls.EditBox EBTotalUsage;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Subscribing before base.OnInit keeps Page_Load attached before Load is raised.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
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
