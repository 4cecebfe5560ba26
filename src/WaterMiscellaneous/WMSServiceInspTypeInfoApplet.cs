/*
 * Specialises the shared inspection type info applet with a parent access group key, an access
 * group path and the WMS inspection type name. After the base defaults, it adds both the single
 * type and its collection to CompList.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
    {
        // Overwrite the Protected properties to the Water Miscellaneous AccessGroup
        protected override int m_InspTypeParentAccessGroupKey { get { return 4052; } }
        /// <summary>
        /// Resolves to Asset Management/Water/Miscellaneous/Inspections/, the same path the create
        /// and update applets return.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath { get { return "Asset Management/" + "Water/Miscellaneous/Inspections/"; } }
        
        protected override string m_MON_SERVINSPTYPE { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionType"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "InspType");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeCollection", "InspTypes");

            return result;
        }

    }
}
