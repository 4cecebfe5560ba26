/*
 * Specialises the shared create-service-inspection applet for water meters. Each override hands
 * the base class a page path, a display name, an access-group path, or the moniker of a component
 * or applet, all from the WMTR family. After the base defaults, SetDefaultValues registers the
 * components the page binds to, each under a name.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Creates a service inspection of a water meter (named by WaterMeterInfoViewerApplet).</summary>
	public class WMTRCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		/// <summary>
		/// The page path is built on PagePath, while m_PAGE_CREATESERVINSPNAME holds the bare file
		/// name of the same page.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSP { get { return PagePath + "/WaterMeter/WMTRCreateServiceInspection.aspx"; } }
		protected override string m_PAGE_CREATESERVINSPNAME { get { return "WMTRCreateServiceInspection.aspx"; } }
		protected override string m_ASSETNAME { get { return "Water Meter"; } }
		protected override string m_ASSETTYPE { get { return "watermeter"; } }
		/// <summary>
		/// The access-group path keeps its trailing slash, and it is the same path
		/// WMTRUpdateServiceInspApplet uses.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath { get { return "Asset Management/Water/Meter/Inspections/"; } }
		protected override string m_MON_SERVINSPTYPE { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionType"; } }
		protected override string m_MON_SERVINSPTYPEDETAIL { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeDetail"; } }
		protected override string m_MON_SERVINSP { get { return "Welririx.AssetManagement.Water.WMTRServiceInspection"; } }
		protected override string m_MON_INDXHIST { get { return "Welririx.AssetManagement.Water.WMTRIndexHistory"; } }
		protected override string m_MON_SERVINSPTYPEINDX { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeIndex"; } }
		protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation"; } }
		protected override string m_MON_SERVINSPTYPESEV { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity"; } }
		protected override string m_MON_SERVINSPOBS { get { return "Welririx.AssetManagement.Water.WMTRServiceInspectionObservation"; } }
		protected override string m_MON_SAMPLEUNIT { get { return "Welririx.AssetManagement.Water.WMTRInspectionSampleUnit"; } }
		/// <summary>
		/// The info-viewer slot names WMTRUpdateServiceInspApplet, the update applet of the same
		/// inspection family.
		/// </summary>
		protected override string m_APP_INFOVIEWER { get { return "Welririx.AssetManagement.Water.WMTRUpdateServiceInspApplet"; } }
		protected override string m_APP_INFOBUTTON { get { return "Welririx.AssetManagement.Water.WMTROpenInstructionApplet"; } }
		protected override string m_APP_SEVERSEARCH { get { return "Welririx.AssetManagement.Water.WMTRServiceObsSeveritySearchApplet"; } }
		protected override string m_APP_OBSSEARCH { get { return "Welririx.AssetManagement.Water.WMTRServiceObsSearchApplet"; } }
		protected override string m_APP_COMPTYPESEARCH { get { return "Welririx.AssetManagement.Water.WMTRCompTypeSearchApplet"; } }

		protected override Result SetDefaultValues()
		{
			// Base defaults are set first and their Result is returned unchanged; the CompList
			// entries are added whether or not that Result is a success.
			Result result = base.SetDefaultValues();
			CompList.Add(m_MON_SERVINSP, "ServiceInsp");
			// Collection monikers are formed by appending "Collection" to a single moniker; for
			// example, m_MON_INDXHIST gives
			// Welririx.AssetManagement.Water.WMTRIndexHistoryCollection, registered as
			// IndexHistories.
			CompList.Add(m_MON_INDXHIST + "Collection", "IndexHistories");
			CompList.Add(m_MON_SERVINSPTYPE, "ServiceInspType");
			// The observation moniker is registered twice: once as a collection
			// (ServiceInspObservations) and once as a single component (ServiceInspObservation).
			CompList.Add(m_MON_SERVINSPOBS + "Collection", "ServiceInspObservations");
			CompList.Add(m_MON_SERVINSPOBS, "ServiceInspObservation");
			return result;
		}
	}
}
