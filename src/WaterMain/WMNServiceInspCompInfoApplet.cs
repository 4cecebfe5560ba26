namespace Welririx.AssetManagement.Water
{
  using Welririx.Core;
  using Welririx.Address;
  using Welririx.AssetManagement;
  using Welririx.Core.Data;

  /// <summary>
  /// Summary description for WMNServiceInspCompInfoApplet.
  /// </summary>
  public class WMNServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
  {
    /// <summary>
    /// The type list is resolved through the water inspection type class.
    /// </summary>
    protected override string m_MON_SERVTYPES
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionType";
      }
    }

    /// <summary>
    /// The base defaults come first. The single inspection type is then registered under "InspType"
    /// and no collection is added.
    /// </summary>
    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();
      // Add instances of all new components not part of new theory
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionType", "InspType");
      return result;
    }
  }
}
