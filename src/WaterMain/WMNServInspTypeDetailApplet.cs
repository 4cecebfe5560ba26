/*
 * After the base inspection-type detail applet sets its defaults, registers the water main service
 * inspection type class under the label InspType.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServInspTypeDetailApplet.
  /// </summary>
  public class WMNServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
  {
    
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionType","InspType");

      return result;
    }
  }
}
