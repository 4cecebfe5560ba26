/*
 * Water main service type detail page applet. It names the create-detail applet and, after the
 * base defaults, registers the detail collection under the label DetailLinks.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServiceTypeDetailPageApplet.
  /// </summary>
  public class WMNServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
  {
    
    /// <summary>
    /// This is the same applet that both detail popup applets return for
    /// m_APP_SERVINSPCREATEDETAIL.
    /// </summary>
    protected override string m_APP_CREATESERVDETAIL
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNCreateServiceTypeDetailApplet";
      }
    }
    
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeDetailCollection","DetailLinks");

      return result;
    }
  }
}
