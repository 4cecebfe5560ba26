/*
 * Water main observation detail popup. It links to the same two applets as
 * WMNServiceDetailPopApplet, but its class name is WMNServiceInspectionObservation and it
 * registers no components of its own.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.Address;
  /// <summary>
  /// Summary description for WMNServiceObsDetailPopApplet.
  /// </summary>
  public class WMNServiceObsDetailPopApplet : Welririx.AssetManagement.AssetServiceObsDetailPopApplet
  {
    protected override string m_MON_SERVINSPOBS
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionObservation";
      }
    }

    protected override string m_APP_SERVINSPDETAILPAGESEL
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceDetailPageSelectApplet";
      }
    }

    /// <summary>
    /// Creating a detail from this popup leads to WMNCreateServiceTypeDetailApplet, which itself
    /// registers WMNServiceInspectionDetail as ServiceInspDetail.
    /// </summary>
    protected override string m_APP_SERVINSPCREATEDETAIL 
    { 
      get 
      {
        return "Welririx.AssetManagement.Water.WMNCreateServiceTypeDetailApplet";
      }
    }
  }
}
