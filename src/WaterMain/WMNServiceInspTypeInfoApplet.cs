/*
 * Configures the inspection type info applet for water mains with an access group key, an access
 * group path and the inspection type class name. It also registers two components: the type and
 * its collection.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.AssetManagement;
  using Welririx.Core;

  /// <summary>
  /// Summary description for WMNServiceInspTypeInfoApplet.
  /// </summary>
  public class WMNServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
  {
    protected override int m_InspTypeParentAccessGroupKey 
    { 
      get 
      { 
        return (int)AccessGroupType.WaterMainInspections;
      }
    }

    /// <summary>
    /// This path sits alongside m_InspTypeParentAccessGroupKey, whose enum member
    /// WaterMainInspections names the same area as the path's last segments. The trailing slash is
    /// part of the returned value.
    /// </summary>
    protected override string m_InspTypeAccessGroupPath 
    { 
      get 
      { 
        return "Asset Management/Water/Main/Inspections/";
      }
    }

    protected override string m_MON_SERVINSPTYPE
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionType";
      }
    }

    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();

      // Add instances of all new components not part of new theory
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionType", "InspType");
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeCollection", "InspTypes");

      return result;
    }
  }
}
