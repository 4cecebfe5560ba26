/*
 * Sets the inspection type name read by the shared component-info applet. After the base defaults
 * it adds the same water inspection type to CompList as InspType, and the base result is returned
 * unchanged.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.UI.Web.Controls;
	using Welririx.Core.Data;
	using Welririx.Utility;

	/// <summary>
	/// Summary description for WMRServiceInspCompInfoApplet.
	/// </summary>
	public class WMRServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVTYPES 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionType"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "InspType");
			return result;
		}
		#endregion
	}
}
