/*
 * Detail-page selection applet for water mains. One property gives the fully qualified detail
 * class, and the other gives the bind name, which is that class's short name.
 */
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServiceDetailPageSelectApplet.
  /// </summary>
  public class WMNServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
  {
    protected override string m_MONIKER
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionDetail";
      }
    }

    protected override string m_BIND
    {
      get 
      {
        return "WMNServiceInspectionDetail";
      }
    }
  }
}
