/*
 * Configures the base inspection-type applet for water meter components with an asset type number,
 * the monikers of the inspection type, observation, severity and index components, and the applets
 * opened for their info and detail views. SetDefaultValues adds the observation, severity,
 * inspection type and component-link components to the base list so that the base class can work
 * with them.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCInspectionType.
	/// </summary>
	public class WMCInspectionTypeApplet : AssetInspectionTypeApplet
	{
		#region Variable Declarations
		
		/// <summary>
		/// Asset type number passed to the base class; the lookup and index-info applets in this
		/// namespace return the same value.
		/// </summary>
		protected override int m_AssetType							{get{return 119;}}	
		protected override string m_MON_SERVINSPTYPEOBS				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation";}}
		protected override string m_MON_SERVINSPTYPESEV				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverity";}}
		protected override string m_MON_SERVINSPTYPE				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionType";}}
		protected override string m_MON_SERVINSPTYPENDX				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeIndex";}}
		
		/// <summary>
		/// Each string is the full class name of a water meter component applet in this namespace,
		/// so renaming one of those classes requires changing the matching string here.
		/// </summary>
		protected override string m_APP_SERVINSPINFO				{get{return "Welririx.AssetManagement.Water.WMCServiceInspTypeInfoApplet";}}		
		protected override string m_APP_SERVINSPTYPEINFO			{get{return "Welririx.AssetManagement.Water.WMCServInspTypeDetailApplet";}}
		protected override string m_APP_SERVINSPTYPENDXINFO			{get{return "Welririx.AssetManagement.Water.WMCServiceInspIndexInfoApplet";}}
		protected override string m_APP_SERVINSPTYPEDETAIL			{get{return "Welririx.AssetManagement.Water.WMCServiceTypeDetailPageApplet";}}
		protected override string m_APP_SERVINSPTYPEOBSINFO			{get{return "Welririx.AssetManagement.Water.WMCServiceInspTypeObsInfoApplet";}}	
		protected override string m_APP_SERVINSPTYPEOBSDETAIL		{get{return "Welririx.AssetManagement.Water.WMCServiceInspTypeObsDetailApplet";}}
		protected override string m_APP_SERVINSPTYPESEVINFO			{get{return "Welririx.AssetManagement.Water.WMCServiceInspTypeObsSevInfoApplet";}}
		protected override string m_APP_SERVINSPTYPECOMPINFO		{get{return "Welririx.AssetManagement.Water.WMCServiceInspCompInfoApplet";}}
		#endregion
		
		#region Setup & Initialisation methods
		
		#region SetDefaultValues
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();					
			CompList.Add(m_MON_SERVINSPTYPEOBS, "ServInspTypeObs");
			CompList.Add(m_MON_SERVINSPTYPESEV, "ServInspTypeSev");
			CompList.Add(m_MON_SERVINSPTYPE, "ServiceInspType");
			// The component-link moniker is written out here instead of being read from a
			// property.
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeComp", "ServInspTypeComp");
			return result;
		}
		#endregion	
		#endregion		
	}
}
