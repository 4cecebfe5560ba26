/*
 * Extends the base observation detail applet for water meter components by adding the inspection
 * type observation component under InspTypeObs, after the base defaults are set.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceInspTypeObsDetailApplet.
	/// </summary>
	public class WMCServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
	{
		#region SetDefaultValues

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation", "InspTypeObs");
			return result;	
		}	
		#endregion
	}
}
