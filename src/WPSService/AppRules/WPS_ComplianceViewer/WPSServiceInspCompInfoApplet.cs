/*
 * Pump station version of the inspection component info applet. It supplies
 * WPSServiceInspectionType as the service-types object and, after the base defaults, registers one
 * such component under the key InspType.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
  public class WPSServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
  {
    protected override string m_MON_SERVTYPES
    {
      get
      {
        return "Welririx.AssetManagement.Water.WPSServiceInspectionType";
      }
    }

    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();
      this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "InspType");
      return result;
    }
  }
}
