/*
 * Sets up the inspection index info applet for water mains with three things: the asset type as an
 * int, the index class name, and a collection component registered as InspIndexes.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.Core;
  using Welririx.Address;
  using Welririx.AssetManagement;
  using Welririx.Core.Data;

  /// <summary>
  /// Summary description for WMNServiceInspIndexInfoApplet.
  /// </summary>
  public class WMNServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
  {

    protected override int m_AssetType 
    {
      get 
      { 
        return (int)AssetType.WaterMain;
      }
    }

    protected override string m_MON_SERVINSPNDX
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeIndex";
      }
    }

    /// <summary>
    /// Registers the index collection class, not the single index class that m_MON_SERVINSPNDX
    /// returns. The base defaults run first.
    /// </summary>
    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeIndexCollection","InspIndexes");
      return result;
    }
  }
}
