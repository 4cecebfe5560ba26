/*
 * Gives the shared component info applet the WMS service inspection type name. After the base
 * defaults, it adds that type to CompList as InspType and returns the base result.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.Web;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
    {
        protected override string m_MON_SERVTYPES { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionType"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "InspType");

            return result;
        }
    }
}
