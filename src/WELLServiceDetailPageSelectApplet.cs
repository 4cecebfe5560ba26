using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLServiceDetailPageSelectApplet.
	/// </summary>
    public class WELLServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
	{
		#region Constant Members
		/// <summary>
		/// Moniker accesor property
		/// </summary>
		protected override string m_MONIKER
		{
			// Namespace-qualified form of the bind name below; keep the two naming the same
			// component.
			get{ return "Welririx.AssetManagement.Water.WELLServiceInspectionDetail"; }
		}

		/// <summary>
		/// Bind accesor property
		/// </summary>
		protected override string m_BIND
		{
			// Short name only.
			get{ return "WELLServiceInspectionDetail"; }
		}
		#endregion
	}
}
