/*
 * Adapts the generic open-instruction applet to pump stations by supplying only the
 * WPSServiceInspectionType object name.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Context;
using Welririx.Core.Booklet;
using Welririx.Core.Tasks;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
    {

        protected override string m_MON_SERVINSP
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspectionType";
            }
        }

    }
}
