/*
 * Narrows the inherited observation search to observations defined for one inspection type, taken
 * from m_ParentKey.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Domain;
using Welririx.Applet;
using Welririx.Applet.Controller;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSServiceObsSearchApplet

	/// <summary>WPSServiceObsSearchApplet applet class.</summary>
	public class WPSServiceObsSearchApplet : AssetObsSearchApplet 
	{
        protected override string m_MONIKER { get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation"; } }
        protected override string m_BIND { get { return "WPSServiceInspectionTypeObservation"; } }
		public override Result PerformSearch()
		{
			Result res = Result.Success;
			DBOperativeCollection ops = new DBOperativeCollection();
			// The path runs from the observation to its inspection type's key, so for a parent key
			// of 7 only observations of inspection type 7 match.
			ops.Add(new IDOperativeByCommonID("AssetManagement.Water","WPSServiceInspectionTypeObservation.InspectionType.InspectionType",m_ParentKey));
			res = res + PerformSearchAddingWhereOps(ops);
			return res;
		}
	}
	
	#endregion

}
