/*
 * Supplies the water meter component settings that the base service-inspection creation applet
 * needs. These are the page to load, the asset name and type strings, the access-group path for
 * inspection types, the monikers of the business components involved, and the applets to open for
 * related views and searches. The only behaviour added is in SetDefaultValues, which extends the
 * base component list with the inspection, index history, inspection type and observation
 * components under fixed keys.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCCreateServiceInspApplet.
	/// </summary>
	public class WMCCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		/// <summary>
		/// Built on PagePath, so the page resolves relative to the applet's page root; the next
		/// property returns the file name alone.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSP				{get{return PagePath + "/WaterComponent/WMCCreateServiceInspection.aspx";}}
		protected override string m_PAGE_CREATESERVINSPNAME			{get{return "WMCCreateServiceInspection.aspx";}}
		protected override string m_ASSETNAME						{get{return "Water Meter Component";}}
		protected override string m_ASSETTYPE						{get{return "watermetercomponent";}}
		protected override string m_InspTypeAccessGroupPath			{get{return "Asset Management/Water/Meter Component/Inspections/";}}
		protected override string m_MON_SERVINSPTYPE				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionType";}}
		protected override string m_MON_SERVINSPTYPEDETAIL			{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeDetail";}}
		protected override string m_MON_SERVINSP					{get{return "Welririx.AssetManagement.Water.WMCServiceInspection";}}
		protected override string m_MON_INDXHIST					{get{return "Welririx.AssetManagement.Water.WMCIndexHistory";}}
		protected override string m_MON_SERVINSPTYPEINDX			{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeIndex";}}
		protected override string m_MON_SERVINSPTYPEOBS				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation";}}
		protected override string m_MON_SERVINSPTYPESEV				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverity";}}
		protected override string m_MON_SERVINSPOBS					{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionObservation";}}
		protected override string m_MON_SAMPLEUNIT					{get{return "Welririx.AssetManagement.Water.WMCInspectionSampleUnit";}}	
		
		/// <summary>
		/// Full class names of the applets that the base class opens for the info viewer,
		/// instructions, severity, observation and component-type searches; each names a water
		/// meter component applet in this namespace.
		/// </summary>
		protected override string m_APP_INFOVIEWER					{get{return "Welririx.AssetManagement.Water.WMCUpdateServiceInspApplet";}}
		protected override string m_APP_INFOBUTTON					{get{return "Welririx.AssetManagement.Water.WMCOpenInstructionApplet";}}		
		protected override string m_APP_SEVERSEARCH					{get{return "Welririx.AssetManagement.Water.WMCServiceObsSeveritySearchApplet";}}
		protected override string m_APP_OBSSEARCH					{get{return "Welririx.AssetManagement.Water.WMCServiceObsSearchApplet";}}
		protected override string m_APP_COMPTYPESEARCH				{get{return "Welririx.AssetManagement.Water.WMCCompTypeSearchApplet";}}

		protected override Result SetDefaultValues()
		{			
			// The base defaults run first, and their result is what this method returns; the
			// entries below only add to the list the base class built.
			Result result = base.SetDefaultValues();			
			CompList.Add(m_MON_SERVINSP, "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WMCIndexHistoryCollection", "IndexHistories");
			CompList.Add(m_MON_SERVINSPTYPE, "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionObservationCollection", "ServiceInspObservations");
			CompList.Add(m_MON_SERVINSPOBS, "ServiceInspObservation");			
			return result;
		}
	}
}
