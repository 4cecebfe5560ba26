/*
 * Specialises the shared observation-creating applet for water meter service inspections. Its
 * overrides supply WMTR monikers for the search applets, the observation and severity types, the
 * inspection and the sample unit. SetDefaultValues then registers the observation component.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Records an observation of a water meter's service inspection.</summary>
	public class WMTRCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		/// <summary>
		/// These three search applets are the same ones that WMTRCreateServiceInspApplet names.
		/// </summary>
		protected override string m_APP_SEVERSEARCH { get { return "Welririx.AssetManagement.Water.WMTRServiceObsSeveritySearchApplet"; } }
		protected override string m_APP_OBSSEARCH { get { return "Welririx.AssetManagement.Water.WMTRServiceObsSearchApplet"; } }
		protected override string m_APP_COMPTYPESEARCH { get { return "Welririx.AssetManagement.Water.WMTRCompTypeSearchApplet"; } }
		protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation"; } }
		protected override string m_MON_SERVINSPTYPESEV { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity"; } }
		protected override string m_MON_SERVINSP { get { return "Welririx.AssetManagement.Water.WMTRServiceInspection"; } }
		protected override string m_MON_SAMPLEUNIT { get { return "Welririx.AssetManagement.Water.WMTRInspectionSampleUnit"; } }

		protected override Result SetDefaultValues()
		{
			// The base Result is kept and returned, and the observation is added as
			// ServiceInspObservation under a literal moniker rather than an override property.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionObservation", "ServiceInspObservation");
			return result;
		}
	}
}
