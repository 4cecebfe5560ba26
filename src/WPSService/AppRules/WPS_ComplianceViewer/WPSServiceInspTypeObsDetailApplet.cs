/*
 * Pump station version of the observation detail applet. After the base defaults it registers a
 * WPSServiceInspectionTypeObservation component under the key InspTypeObs and adds nothing else.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
    {
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation", "InspTypeObs");
            return result;
        }
    }
}
