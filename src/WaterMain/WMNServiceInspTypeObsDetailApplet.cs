/*
 * After the base observation detail applet sets its defaults, registers the water main observation
 * type class under the label InspTypeObs.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServiceInspTypeObsDetailApplet.
  /// </summary>
  public class WMNServiceInspTypeObsDetailApplet : Welririx.AssetManagement.AssetServiceInspTypeObsDetailApplet
  {
    
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation","InspTypeObs");

      return result;
    }
  }
}
