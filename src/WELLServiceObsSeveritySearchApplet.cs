using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Navigator;
using Welririx.UI.Web.Hierarchy;
using Welririx.Core.Messages;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Observation Severity Search Applet for WELL.
	/// </summary>
	public class WELLServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		/// <summary>
		/// Moniker
		/// </summary>
		protected override string m_MONIKER
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObSeverity"; }
		}

		/// <summary>
		/// Bind
		/// </summary>
		protected override string m_BIND
		{
			get { return "WELLServiceInspectionTypeObSeverity"; }
		}

		/// <summary>
		/// Performs the search adding WHERE Operatives to for related WELLServiceInspectionType
		/// and WELLServiceInspectionObservation
		/// </summary>
		/// <returns>Result of the operation.</returns>
		public override Welririx.Core.Result PerformSearch()
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// Built fresh on every call.
			DBOperativeCollection m_WhereOps = new DBOperativeCollection();
			// Always filters by inspection type through ObservationDefinitionKey, using
			// m_ParentKey.
			m_WhereOps.Add(new IDOperativeByCommonID
				("AssetManagement.Water",
				 "WELLServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", 
				 m_ParentKey));
			// A null, empty or whitespace-only code adds no filter, so every severity of the type
			// is returned. Only the test trims; the code is passed as stored.
			if (m_ObsCode != null && m_ObsCode.Trim() != "")
				m_WhereOps.Add(new IDOperativeByCommonID("AssetManagement.Water", "WELLServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			
			// The += folds the base search result into Success.
			res += base.PerformSearchAddingWhereOps(m_WhereOps);
			return res;
		}
	}
}
