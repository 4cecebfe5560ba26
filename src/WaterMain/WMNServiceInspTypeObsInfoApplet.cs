/*
 * Water main observation info applet. It names the observation class and the observation detail
 * popup applet, and registers the observation collection and a single observation under labels
 * taken from base-class fields.
 */
namespace Welririx.AssetManagement.Water
{
  using Welririx.Address;
  using Welririx.Core;
  using Welririx.Core.Data;

  public class WMNServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
  {
    protected override string m_MON_SERVINSPTYPEOBS
    {
      get
      {
        return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation";
      }
    }

    protected override string m_APP_SERVDETAILPOP
    {
      get 
      {
        return "Welririx.AssetManagement.Water.WMNServiceObsDetailPopApplet";
      }
    }

    /// <summary>
    /// The labels come from m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION rather than from literals, so
    /// whatever those base fields hold becomes the name each component is registered under.
    /// </summary>
    protected override Result SetDefaultValues()
    {
      Result result = base.SetDefaultValues();
      // Add instances of all new components not part of new theory
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservationCollection",this.m_CL_SERVINSPTYPEOBS);
      CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation",this.m_CL_OBSERVATION);
      return result;
    }
  }
}
