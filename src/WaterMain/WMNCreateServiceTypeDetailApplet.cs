/*
 * Water main version of the create-service-type-detail applet. It names the water classes the base
 * applet should use and registers one extra component after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNCreateServiceTypeDetailApplet.
  /// </summary>
  public class WMNCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
  {
    protected override string m_MON_SERVINSPTYPEDETAIL
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeDetail";
      }
    }

    protected override string m_APP_SERVDETAILPOP 
    { 
      get 
      { 
        return "Welririx.AssetManagement.Water.WMNServiceDetailPopApplet";
      }
    }

    /// <summary>
    /// The base defaults run first. The returned result is the base result, which the Add call does
    /// not change.
    /// </summary>
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionDetail", "ServiceInspDetail");

      return result;
    }
  }
}
