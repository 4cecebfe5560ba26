/*
 * Pump station version of the inspection index info applet. It returns asset type 78 and names the
 * WPSServiceInspectionTypeIndex object. After the base defaults it registers the index collection
 * under the key InspIndexes.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
    public class WPSServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
    {
        protected override int m_AssetType
        {
            get
            {
                // Matches the m_AssetType returned by WPSInspectionTypeApplet.
                return 78;
            }
        }
        protected override string m_MON_SERVINSPNDX
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeIndex"; }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeIndexCollection", "InspIndexes");
            return result;
        }

    }
}
