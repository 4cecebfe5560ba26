/*
 * Gives the shared severity info applet the WMS observation severity type name. After the base
 * defaults, it adds the severity collection to CompList as ObsSeverity and returns the base
 * result.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
    {
        protected override string m_MON_SERVINSPTYPEOBSEV { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverityCollection", "ObsSeverity");

            return result;
        }

    }
}
