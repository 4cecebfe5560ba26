/*
 * Configures the shared inspection component-info applet with the water inspection type moniker
 * and registers that same type under InspType. The Add runs even when the base set-up fails, and
 * the base result is what is returned.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
    {
        protected override string m_MON_SERVTYPES
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionType"; }
        }

        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "InspType");

            return res;

        }

    }
}
