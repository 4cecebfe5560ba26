using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLServiceTypeDetailPageApplet.
	/// </summary>
    public class WELLServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
	{
		#region Constant Members

		/// <summary>
		/// Create Inspection Detail Applet.
		/// </summary>
		protected override string m_APP_CREATESERVDETAIL
		{
			// The same create applet that both detail pop applets name.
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
			// The type detail collection, registered under DetailLinks.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeDetailCollection", "DetailLinks");
			return res;
		}
		#endregion
	}
}
