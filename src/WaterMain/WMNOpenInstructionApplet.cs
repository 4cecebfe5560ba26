/*
 * Points the base open-instruction applet at the water main service inspection type class by
 * overriding one property.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.Response;
  using Welririx.Core;
  using Welririx.UI.Web.Controls;
  using Welririx.Security;
  using Welririx.GIS;
  using Welririx.Core.Logging;

  public class WMNOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
  {
    protected override string m_MON_SERVINSP
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionType";
      }
    }
  }
}
