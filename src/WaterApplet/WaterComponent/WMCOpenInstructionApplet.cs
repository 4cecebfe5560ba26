/*
 * Configures the base instruction applet for water meter components, supplying the inspection type
 * component moniker under the m_MON_SERVINSP name.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCOpenInstructionApplet.
	/// </summary>
	public class WMCOpenInstructionApplet:AssetOpenInstructionApplet
	{
		#region Variable Declarations
		protected override string m_MON_SERVINSP 					{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionType";}}
		#endregion
	}
}
