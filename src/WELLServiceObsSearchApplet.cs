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
	/// Observation Search Applet for WELL.
	/// </summary>
	public class WELLServiceObsSearchApplet : AssetObsSearchApplet
	{
		/// <summary>
		/// Moniker
		/// </summary>
		protected override string m_MONIKER
		{
			// Namespace-qualified form of the bind name below. The where path in PerformSearch
			// starts with that bind name.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation"; }
		}

		/// <summary>
		/// Bind
		/// </summary>
		protected override string m_BIND
		{
			get { return "WELLServiceInspectionTypeObservation"; }
		}

		/// <summary>
		/// Performs the search adding WHERE Operatives to for related WELLServiceInspectionType
		/// </summary>
		/// <returns>Result of the operation.</returns>
		public override Welririx.Core.Result PerformSearch()
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			// The list is built fresh on every call, so no filter carries over between searches.
			DBOperativeCollection m_WhereOps = new DBOperativeCollection();
			// Limits results to observations whose inspection type equals m_ParentKey. The path
			// starts at the bind name.
			m_WhereOps.Add(new IDOperativeByCommonID
							("AssetManagement.Water",
							"WELLServiceInspectionTypeObservation.InspectionType.InspectionType", 
							m_ParentKey));
			// The += folds the base search result into the initial Success.
			res += base.PerformSearchAddingWhereOps(m_WhereOps);
			return res;
		}
	}
}
