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
	/// Service Inspection Type Info. applet for WELL.
	/// </summary>
    public class WELLServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
    {
		#region Constant Members
		/// <summary>
		/// AccessGroup Key for WELL
		/// </summary>
		protected override int m_InspTypeParentAccessGroupKey
		{
			// Used as given. Nothing here checks that this key and the path below refer to the
			// same access group.
			get{ return 4079; }
		}

		/// <summary>
		/// AccessGroup Path For WELL (For tracking AccessGroup changes).
		/// </summary>
        protected override string m_InspTypeAccessGroupPath
		{
			// Ends in a slash. It is identical in the create and update inspection applets and
			// must stay so.
			get { return "Asset Management/Water/Well/Inspections/"; }
		}

		/// <summary>
		/// Returns the moniker for the well ServiceInspectionType component
		/// </summary>
		protected override string m_MON_SERVINSPTYPE
		{
			get{ return "Welririx.AssetManagement.Water.WELLServiceInspectionType"; }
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
			// Both the single type and the type collection are registered, under InspType and
			// InspTypes.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionType", "InspType");
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeCollection", "InspTypes");
			return res;
		}
		#endregion
	}
}
