/*
 * Overrides one property of the shared open-instruction applet so that it uses the water service
 * inspection type moniker.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
    {
        protected override string m_MON_SERVINSP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionType";
            }
        }
    }	    
}
