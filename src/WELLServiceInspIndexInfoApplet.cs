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
	/// Summary description for WELLServiceInspIndexInfoApplet.
	/// </summary>
    public class WELLServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
    {
		#region Constant Members
		/// <summary>
		/// Accesor method for the current asset type
		/// </summary>
		protected override int m_AssetType
		{
			get
			{
				// Must equal the 40 in WELLInspectionTypeApplet and WELLLookupServiceInspApplet.
				return 40;
			}
		}

		/// <summary>
		/// Moniker for the ServiceInspectionIndex Component
		/// </summary>
		protected override string m_MON_SERVINSPNDX
		{
			// The type index moniker. Its collection form is registered below.
			get{ return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeIndex"; }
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
			// The collection, not the single index, is registered, under InspIndexes.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeIndexCollection", "InspIndexes");
			return res;
		}
		#endregion
	}
}
