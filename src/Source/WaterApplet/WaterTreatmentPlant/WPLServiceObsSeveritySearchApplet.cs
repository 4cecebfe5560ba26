using System;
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
  public class WPLServiceObsSeveritySearchApplet : Welririx.AssetManagement.AssetObsSeveritySearchApplet
  {
    #region Data members

    // Override Observation Severity Component Moniker
    
    /// <summary>
    /// Service Inspection Type Observation Severity Component Moniker
    /// </summary>
    protected override string m_MONIKER
	  {
		  get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity"; }
	  }

    /// <summary>
    /// Applet Binding
    /// </summary>
	  protected override string m_BIND
	  {
		  get { return "WPLServiceInspectionTypeObSeverity"; }
	  }

    /// <summary>
    /// Searches severities of the parent inspection type, optionally by observation code
    /// </summary>
    public override Result PerformSearch()
    {
			// Result starts as Success and the search Result is combined into it.
			Result res = Result.Success;
			DBOperativeCollection opSet = new DBOperativeCollection();
			// Always limits results to severities whose observation belongs to the parent
			// inspection type.
			opSet.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPLServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// A null, empty or all-blank code skips this filter, so every severity of the type is
			// returned.
			if (m_ObsCode != null && m_ObsCode.Trim() != "")
			{
				// The code goes in as given, not trimmed; only the check above trims it.
				opSet.Add(new IDOperativeByCommonID("AssetManagement.Water", "WPLServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			}
			res += this.PerformSearchAddingWhereOps (opSet);
    
      return res;
    }

    #endregion
  }
}
