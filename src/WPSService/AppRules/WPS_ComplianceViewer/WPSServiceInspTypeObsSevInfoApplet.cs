/*
 * Pump station version of the observation severity info applet. It names
 * WPSServiceInspectionTypeObSeverity as the severity object. After the base defaults it registers
 * the severity collection under the key ObsSeverity.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
    {
        protected override string m_MON_SERVINSPTYPEOBSEV
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity"; }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverityCollection", "ObsSeverity");
            return result;
        }
    }
}
