/*
 * Adds the WMS inspection type observation to CompList as InspTypeObs after the base defaults of
 * the shared observation detail applet, returning the base result.
 */
using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation", "InspTypeObs");

            return result;
        }

    }
}
