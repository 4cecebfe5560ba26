/*
 * Configures the service inspection type detail applet for water meters: once the base defaults
 * are set, it adds a WMTRServiceInspectionType component under the ID InspType.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{	
	/// <summary>
	/// Summary description for WMTRServInspTypeDetailApplet.
	/// </summary>
	public class WMTRServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
	{				
		#region Public Interface Methods		
		protected override Result SetDefaultValues()
		{	
			Result l_oResult =  base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionType", "InspType");
			return l_oResult;
		}
		#endregion				
	}
}
