/*
 * Configures the generic inspection-type applet for water mains. Each override returns either the
 * asset type or the fully qualified name of a water main class in this namespace. SetDefaultValues
 * registers four components by class name and label on top of the base defaults. Several of the
 * names point at applets defined alongside this one, such as WMNServiceInspTypeInfoApplet and
 * WMNServInspTypeDetailApplet.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.Response;
  using Welririx.Core;
  using Welririx.UI.Web.Controls;
  using Welririx.Security;
  using Welririx.GIS;
  using Welririx.Core.Logging;
  using Welririx.Core.Data;


  public class WMNInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
  {
    /// <summary>
    /// The WaterMain enum member is cast to its underlying int, because the base property is
    /// declared as int rather than as the enum.
    /// </summary>
    protected override int m_AssetType 
    {
      get 
      { 
        return (int) AssetType.WaterMain;
      }
    }

    protected override string m_MON_SERVINSPTYPEOBS
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation";
      }
    }

    protected override string m_MON_SERVINSPTYPESEV
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity";
      }
    }

    protected override string m_MON_SERVINSPTYPE
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionType";
      }
    }

    protected override string m_MON_SERVINSPTYPENDX
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeIndex";
      }
    }

    protected override string m_APP_SERVINSPINFO
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspTypeInfoApplet";
      }
    }

    /// <summary>
    /// Returns WMNServInspTypeDetailApplet, whose own SetDefaultValues registers
    /// WMNServiceInspectionType under the label InspType.
    /// </summary>
    protected override string m_APP_SERVINSPTYPEINFO
    {
        get
        {
            return "Welririx.AssetManagement.Water.WMNServInspTypeDetailApplet";
        }
    }

    protected override string m_APP_SERVINSPTYPENDXINFO
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspIndexInfoApplet";
      }
    }

    /// <summary>
    /// Returns WMNServiceTypeDetailPageApplet, which in turn names WMNCreateServiceTypeDetailApplet
    /// as its create-detail applet.
    /// </summary>
    protected override string m_APP_SERVINSPTYPEDETAIL
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceTypeDetailPageApplet";
      }
    }

    protected override string m_APP_SERVINSPTYPEOBSINFO
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspTypeObsInfoApplet";
      }
    }

    protected override string m_APP_SERVINSPTYPEOBSDETAIL
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspTypeObsDetailApplet";
      }
    }

    protected override string m_APP_SERVINSPTYPESEVINFO
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspTypeObsSevInfoApplet";
      }
    }

    protected override string m_APP_SERVINSPTYPECOMPINFO
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspCompInfoApplet";
      }
    }

    /// <summary>
    /// The first three class names repeat the values of m_MON_SERVINSPTYPEOBS,
    /// m_MON_SERVINSPTYPESEV and m_MON_SERVINSPTYPE, so a rename must change both places. The
    /// method returns the base result, which the Add calls do not affect.
    /// </summary>
    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation","ServInspTypeObs");
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity","ServInspTypeSev");
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionType","ServiceInspType");
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeComp", "ServInspTypeComp");

      return result;
    }
  }
}
