/*
 * Points the shared instruction-opening applet at the hydrant inspection type class, the only
 * setting it changes.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
    public class WHYOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
    {
        protected override string m_MON_SERVINSP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionType";
            }
        }
    }
}
