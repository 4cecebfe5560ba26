using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Controls;
using Welririx.UI.AppletServices;

namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Service Inspections from the Core
  /// </summary>
  public class WPLServiceObsSearchApplet : Welririx.AssetManagement.AssetObsSearchApplet
  {
    #region Data members

    // Override Observation Component Moniker
    
    /// <summary>
    /// Observation Moniker
    /// </summary>
    protected override string m_MONIKER
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation"; }
	  }

    /// <summary>
    /// Applet Binding
    /// </summary>
	  protected override string m_BIND
	  {
		  get { return "WPLServiceInspectionTypeObservation"; }
	  }

    /// <summary>
    /// Searches observations of the parent inspection type
    /// </summary>
    public override Result PerformSearch()
    {
			// Result starts as Success and the search Result is combined into it.
			Result res = Result.Success;
			DBOperativeCollection opSet = new DBOperativeCollection();
			// Limits results to observations whose inspection type matches the parent key; the
			// path has to follow this class's member names.
			opSet.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPLServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			
			// The filter set is handed to the search, which adds it as where clauses.
			res += this.PerformSearchAddingWhereOps(opSet);
    
      return res;
    }

    #endregion
  }
}
