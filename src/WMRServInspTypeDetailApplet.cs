/*
 * Keeps the shared inspection-type detail applet's behavior and, after the base defaults, adds the
 * water inspection type to CompList under the short name InspType.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRServInspTypeDetailApplet.
	/// </summary>
	public class WMRServInspTypeDetailApplet : AssetServInspTypeDetailApplet
	{
		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "InspType");
			return result;
		}
		#endregion
	}
}
