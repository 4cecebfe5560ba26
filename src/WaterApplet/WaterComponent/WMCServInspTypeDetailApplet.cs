/*
 * Extends the base inspection-type detail applet for water meter components by adding the water
 * inspection type component to the component list under the key InspType, after the base defaults
 * are set.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;

	
	/// <summary>
	/// Summary description for WMCServInspTypeDetailApplet. 
	/// </summary>
	public class WMCServInspTypeDetailApplet : AssetServInspTypeDetailApplet
	{
		#region SetDefaultValues
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionType", "InspType");
			return result;
		}	
		#endregion
	}
}
