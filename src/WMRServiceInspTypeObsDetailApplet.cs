/*
 * Leaves the shared observation-detail applet unchanged, except that the water inspection type
 * observation is added to CompList as InspTypeObs after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRServiceInspTypeObsDetailApplet.
	/// </summary>
	public class WMRServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
	{
		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation", "InspTypeObs");
			return result;
		}
		#endregion
	}
}
