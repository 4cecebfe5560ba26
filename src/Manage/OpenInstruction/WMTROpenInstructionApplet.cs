/*
 * Points the open instruction applet at the water-meter inspection type class through its only
 * override, m_MON_SERVINSP; all other behaviour comes from the base.
 */
namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTROpenInstructionApplet.
	/// </summary>
	public class WMTROpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
	{
		#region protected Properties implemented from AssetOpenInstructionApplet base class
		override protected string m_MON_SERVINSP			{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionType"; } }
		#endregion
		
		public WMTROpenInstructionApplet()
		{
		}
	}
}
