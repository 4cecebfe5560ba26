/*
 * Configures the create-inspection applet for water pump stations by supplying page paths, display
 * names, an access-group path, and the type and applet names the inherited
 * AssetCreateServiceInspApplet works with. The applet names point at classes shown alongside: the
 * update, observation search, severity search and component-type search applets. SetDefaultValues
 * adds this variant's inspection, index-history, inspection-type and observation entries to
 * CompList after the base defaults are in place.
 */
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Applet;
using Welririx.Applet.Controller;
using Welririx.Applet.View;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSCreateServiceInspApplet

	/// <summary>WPSCreateServiceInspApplet applet class.</summary>
	public class WPSCreateServiceInspApplet : AssetCreateServiceInspApplet 
	{
        /// <summary>
        /// The full path joins PagePath with the WaterPumpStation folder, while
        /// m_PAGE_CREATESERVINSPNAME gives only the bare file name, so both must name the same file
        /// if either changes.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSP { get {return PagePath + "/WaterPumpStation/WPSCreateServiceInspection.aspx";}}
        protected override string m_PAGE_CREATESERVINSPNAME { get {return "WPSCreateServiceInspection.aspx";}}
		/// <summary>
		/// One value is a display label with spaces and capitals, the other a lowercase key with no
		/// spaces; they are separate values, so changing one does not change the other.
		/// </summary>
		protected override string m_ASSETNAME { get { return "Water Pump Station"; }}
		protected override string m_ASSETTYPE { get { return "waterpumpstation"; }}
		/// <summary>
		/// The path ends with a slash, so any name joined onto it needs no separator of its own;
		/// WPSUpdateServiceInspApplet overrides the same path with the same value.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath { get {return "Asset Management/Water/Pump Station/Inspections/";}}
		protected override string m_MON_SERVINSPTYPE { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionType";}}
		protected override string m_MON_SERVINSPTYPEDETAIL { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeDetail";}}
        protected override string m_MON_SERVINSP { get {return "Welririx.AssetManagement.Water.WPSServiceInspection";}}
        protected override string m_MON_INDXHIST { get {return "Welririx.AssetManagement.Water.WPSIndexHistory";}}
        protected override string m_MON_SERVINSPTYPEINDX { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeIndex";}}
        protected override string m_MON_SERVINSPTYPEOBS { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation";}}
        protected override string m_MON_SERVINSPTYPESEV { get {return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity";}}
		protected override string m_MON_SERVINSPOBS {get {return "Welririx.AssetManagement.Water.WPSServiceInspectionObservation";}}
        protected override string m_MON_SAMPLEUNIT { get {return "Welririx.AssetManagement.Water.WPSInspectionSampleUnit";}}

		/// <summary>
		/// These are full type names of the other WPS applets: the update applet that shows an
		/// inspection once created, and the search applets that filter by inspection type and
		/// observation code.
		/// </summary>
		protected override string m_APP_INFOVIEWER { get {return "Welririx.AssetManagement.Water.WPSUpdateServiceInspApplet";}}
        protected override string m_APP_INFOBUTTON { get { return "Welririx.AssetManagement.Water.WPSOpenInstructionApplet"; } }
        protected override string m_APP_SEVERSEARCH { get {return "Welririx.AssetManagement.Water.WPSServiceObsSeveritySearchApplet";}}
        protected override string m_APP_OBSSEARCH { get {return "Welririx.AssetManagement.Water.WPSServiceObsSearchApplet";}}
        protected override string m_APP_COMPTYPESEARCH { get {return "Welririx.AssetManagement.Water.WPSCompTypeSearchApplet";}}
		/// <summary>
		/// The base defaults are set first and their result is returned unchanged; the Add calls
		/// below run even when the base result is not a success, and they never change it.
		/// </summary>
		protected override Result SetDefaultValues() 
		{     
			Result res = base.SetDefaultValues();

			// Each entry pairs a full type name with a short key; the index histories and
			// observations are registered as collection types, and the observation type also has a
			// single-item entry.
			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WPSIndexHistoryCollection","IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionObservationCollection", "ServiceInspObservations");
            CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionObservation", "ServiceInspObservation");
            
			return res;
		}
	}
	
	#endregion

}
