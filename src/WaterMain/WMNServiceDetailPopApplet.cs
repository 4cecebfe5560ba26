/*
 * Water main detail popup applet. It names its detail class and the two applets it links to, both
 * defined alongside it, and registers the detail class under the label ServiceInspDetail.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServiceDetailPopApplet.
  /// </summary>
  public class WMNServiceDetailPopApplet : Welririx.AssetManagement.AssetServiceDetailPopApplet
  {
    protected override string m_MON_SERVINSPDETAIL
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionDetail";
      }
    }

    protected override string m_APP_SERVINSPDETAILPAGESEL
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceDetailPageSelectApplet";
      }
    }

    protected override string m_APP_SERVINSPCREATEDETAIL 
    { 
      get 
      {
        return "Welririx.AssetManagement.Water.WMNCreateServiceTypeDetailApplet";
      }
    }

    /// <summary>
    /// The class name added here matches the value of m_MON_SERVINSPDETAIL, so the two strings must
    /// change together.
    /// </summary>
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionDetail","ServiceInspDetail");

      return result;
    }
  }
}
