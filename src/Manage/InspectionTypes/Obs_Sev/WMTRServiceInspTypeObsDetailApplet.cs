/*
 * Adapts the observation detail applet to water meter inspection types: once the base defaults are
 * set, it adds a WMTRServiceInspectionTypeObservation component under the ID InspTypeObs.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceInspTypeObsDetailApplet.
	/// </summary>
	public class WMTRServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
	{	
		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation", "InspTypeObs");
			return l_oResult;
		}		
		#endregion						
	}
}
