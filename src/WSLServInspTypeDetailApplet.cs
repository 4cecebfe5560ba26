/*
 * Extends the shared inspection-type detail applet only by registering the water inspection type
 * under the key InspType after the base set-up, whose result is returned unchanged.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "InspType");

            return res;

        }

    }
}
