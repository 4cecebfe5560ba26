/*
 * Pump station version of the inspection type detail applet. After the base defaults it registers
 * a WPSServiceInspectionType component under the key InspType and adds no other behaviour.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.AccessGroup;

namespace Welririx.AssetManagement.Water
{
    public class WPSServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "InspType");
            return result;
        }
    }
}
