/*
 * Narrows the inherited severity search to the parent inspection type and, when an observation
 * code is given, to that observation as well.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Domain;
using Welririx.Applet;
using Welririx.Applet.Controller;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSServiceObsSeveritySearchApplet

	/// <summary>WPSServiceObsSeveritySearchApplet applet class.</summary>
	public class WPSServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet 
	{
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity"; } }
        protected override string m_BIND { get { return "WPSServiceInspectionTypeObSeverity"; } }
		public override Result PerformSearch()
		{
			Result res = Result.Success;
			DBOperativeCollection ops = new DBOperativeCollection();
			ops.Add(new IDOperativeByCommonID("AssetManagement.Water","WPSServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType",m_ParentKey));
			// A null, empty or whitespace-only code such as "  " skips the second filter,
			// returning every severity for the parent inspection type; any other code adds a
			// filter on the observation's code.
			if (m_ObsCode != null && m_ObsCode.Trim() != "")
				ops.Add(new IDOperativeByCommonID("AssetManagement.Water","WPSServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode",m_ObsCode));
			res = res + PerformSearchAddingWhereOps(ops);
			return res;
		}
	}
	
	#endregion

}
