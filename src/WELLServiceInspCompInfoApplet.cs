using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Service Inspection Component Info. applet for WELL.
	/// </summary>
    public class WELLServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
    {
		#region Constant Reference
		/// <summary>
		/// Accessor method for the Service Type component
		/// </summary>
		protected override string m_MON_SERVTYPES
		{
			get
			{
				// The type moniker, also registered as InspType in SetDefaultValues.
				return "Welririx.AssetManagement.Water.WELLServiceInspectionType";
			}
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
			// Base defaults run first, then the type entry. The base result is returned unchanged.
			Welririx.Core.Result res = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionType", "InspType");
			return res;
		}
		#endregion
	}
}
