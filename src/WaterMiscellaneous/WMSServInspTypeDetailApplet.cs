/*
 * Runs the base defaults of the inspection type detail applet, then adds the WMS service
 * inspection type to CompList as InspType and returns the base result.
 */
using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServInspTypeDetailApplet : AssetServInspTypeDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "InspType");

            return result;
        }
    }
}
