/*
 * Gives the inherited instruction applet the water-pump inspection-type moniker through its
 * m_MON_SERVINSP override.
 */
namespace Welririx.AssetManagement.Water  
{
	using Welririx.Core;
	public class WPOpenInstructionApplet:AssetOpenInstructionApplet
	{
		#region OVERIDES

        protected override string m_MON_SERVINSP
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionType"; }
		}
		#endregion  


	}
}
