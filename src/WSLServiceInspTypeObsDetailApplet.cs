/*
 * Extends the shared observation-detail applet only by registering the water observation
 * definition under InspTypeObs after the base set-up, returning the base result.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation", "InspTypeObs");

            return res;

        }

    }
}
