using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Service Detail Pop applet for WELL.
	/// </summary>
    public class WELLServiceDetailPopApplet : AssetServiceDetailPopApplet
	{
		#region Constant Members
		
		/// <summary>
		/// Service inspection Detail moniker
		/// </summary>
		protected override string m_MON_SERVINSPDETAIL
		{
			// The inspection detail moniker, also registered as ServiceInspDetail in
			// SetDefaultValues.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionDetail"; }
		}

		/// <summary>
		/// The service inspection detail page select applet
		/// </summary>
    	protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			// The same page select applet that WELLServiceObsDetailPopApplet names.
			get { return "Welririx.AssetManagement.Water.WELLServiceDetailPageSelectApplet"; }
		}

		/// <summary>
		/// The Create Service Inspection Detail Applet
		/// </summary>
		protected override string m_APP_SERVINSPCREATEDETAIL
		{
			// The same create applet that WELLServiceObsDetailPopApplet and
			// WELLServiceTypeDetailPageApplet name.
			get { return "Welririx.AssetManagement.Water.WELLCreateServiceTypeDetailApplet"; }
		}
		#endregion
	
		#region Method SetDefaultValues()
		/// <summary>
		/// Called to set any defaults at startup. Default implementatio. does nothing, returns
		/// Result.Success.
		/// </summary>
		/// <returns>result</returns>
		protected override Welririx.Core.Result SetDefaultValues()
		{
			// Base defaults run first. Only the base result is returned.
			Welririx.Core.Result res = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionDetail", "ServiceInspDetail");
			return res;
		}
		#endregion
	}
}
