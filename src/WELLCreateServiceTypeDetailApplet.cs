using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLCreateServiceTypeDetailApplet.
	/// </summary>
    public class WELLCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
    {
		#region Constant Members
		/// <summary>
		/// Returns the ServInspTypeDetail Moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			// The type detail moniker. The entry registered in SetDefaultValues is the inspection
			// detail, a different component.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeDetail"; }
		}

		/// <summary>
		/// Returns the Service Detail Pop applet
		/// </summary>
		protected override string m_APP_SERVDETAILPOP
		{
			// Points back at the pop applet, whose create-detail slot names this applet.
			get { return "Welririx.AssetManagement.Water.WELLServiceDetailPopApplet"; }
		}
		#endregion
	
		#region Method SetDefaultValues()
		/// <summary>
		///  this sets the defaults that this applet will use
		/// </summary>
		/// <returns></returns>
		protected override Welririx.Core.Result SetDefaultValues()
		{
			// Base defaults first, then the WELL detail entry. The base result is returned
			// unchanged.
			Welririx.Core.Result res = base.SetDefaultValues();
			// WELLServiceInspectionDetail, not the type detail moniker above.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionDetail", "ServiceInspDetail");
			return res;
		}
		#endregion
	}
}
