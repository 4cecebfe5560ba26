namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// Summary description for WMNServiceInspTypeObsSevInfoApplet.
  /// </summary>
  public class WMNServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
  {
    protected override string m_MON_SERVINSPTYPEOBSEV
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity";
      }
    }

    /// <summary>
    /// The severity collection is registered under "ObsSeverity". The moniker above names only the
    /// single severity type.
    /// </summary>
    protected override Core.Result SetDefaultValues()
    {
      Core.Result result = base.SetDefaultValues();
      // Add instances of all new components not part of new theory
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverityCollection","ObsSeverity");
      
      return result;
    }
  }
}
