using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Service Observation Pop applet for WELL.
	/// </summary>
    public class WELLServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
	{
		#region Constant Members
		/// <summary>
		/// Service Inspection Observation moniker
		/// </summary>
		protected override string m_MON_SERVINSPOBS
		{
			// The inspection observation moniker, not the type observation.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionObservation"; }
		}	

		/// <summary>
		/// ServiceInspectionDetailPageselectApplet
		/// </summary>
    	protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			// The same page select and create applets as WELLServiceDetailPopApplet.
			get { return "Welririx.AssetManagement.Water.WELLServiceDetailPageSelectApplet"; }
		}

		/// <summary>
		/// CreateServiceInspDetailApplet
		/// </summary>
		protected override string m_APP_SERVINSPCREATEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WELLCreateServiceTypeDetailApplet"; }
		}
		#endregion
	}
}
