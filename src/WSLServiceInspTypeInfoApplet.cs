/*
 * Configures the shared inspection-type info applet with a parent access group key, the water
 * inspection type moniker, and an access-group path shared with the create and update inspection
 * applets. SetDefaultValues registers both the single type (InspType) and its collection
 * (InspTypes) after the base set-up.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
    {
        protected override int m_InspTypeParentAccessGroupKey
        {
            // Fixed key returned as is; no other class here returns it.
            get { return 4065; }
        }
        protected override string m_InspTypeAccessGroupPath
        {
            get { return "Asset Management/Water/Service Line/Inspections/"; }
        }


        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionType";
            }
        }

        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "InspType");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeCollection", "InspTypes");

            return res;

        }

    }
}
