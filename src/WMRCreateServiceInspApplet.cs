/*
 * Configures the shared service-inspection creation applet for the water meter register. The
 * string overrides give the base class several things: the page path, the asset labels, the
 * access-group path, the type names of the water business components, and the type names of the
 * applets it opens for info, observation, severity and component-type lookups. SetDefaultValues
 * first runs the base defaults and then adds five water component types to CompList, each paired
 * with a short name.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.CAM.Web.Controls;
	using Welririx.Core;
	using Welririx.Security;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Summary description for WMRCreateServiceInspApplet.
	/// </summary>
	public class WMRCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		#region Protected Methods
		/// <summary>
		/// Built from PagePath on every read, so it follows whatever PagePath returns. It ends in
		/// the file name returned by the next override.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSP 
		{	get { return PagePath + "/WaterRegister/WMRCreateServiceInspection.aspx"; }	}

		protected override string m_PAGE_CREATESERVINSPNAME
		{	get { return "WMRCreateServiceInspection.aspx"; }	}

		protected override string m_ASSETNAME 
		{	get { return "Water Meter Register"; }	}

		protected override string m_ASSETTYPE 
		{	get { return "watermeterregister"; }	}

		protected override string m_InspTypeAccessGroupPath 
		{ get { return "Asset Management/Water/Meter Register/Inspections/"; } }

		protected override string m_MON_SERVINSPTYPE
		{ get { return "Welririx.AssetManagement.Water.WMRServiceInspectionType"; } }

		protected override string m_MON_SERVINSPTYPEDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeDetail"; }	}

		protected override string m_MON_SERVINSP 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspection"; }	}

		protected override string m_MON_INDXHIST 
		{	get { return "Welririx.AssetManagement.Water.WMRIndexHistory"; }	}

		protected override string m_MON_SERVINSPTYPEINDX 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeIndex"; }	}

		protected override string m_MON_SERVINSPTYPEOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation"; }	}

		protected override string m_MON_SERVINSPTYPESEV 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity"; }	}

		protected override string m_MON_SERVINSPOBS  
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionObservation"; }	}		

		protected override string m_MON_SAMPLEUNIT 
		{	get { return "Welririx.AssetManagement.Water.WMRInspectionSampleUnit"; }	}

		/// <summary>
		/// These applet overrides name other classes in this namespace by their full type name as
		/// text. Renaming one of those classes needs a matching change here, because the compiler
		/// does not check the strings.
		/// </summary>
		protected override string m_APP_INFOVIEWER 
		{	get { return "Welririx.AssetManagement.Water.WMRUpdateServiceInspApplet"; }	}

		protected override string m_APP_INFOBUTTON  
		{	get { return "Welririx.AssetManagement.Water.WMROpenInstructionApplet"; }	}

		protected override string m_APP_SEVERSEARCH  
		{	get { return "Welririx.AssetManagement.Water.WMRServiceObsSeveritySearchApplet"; }	}
		
		protected override string m_APP_OBSSEARCH 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceObsSearchApplet"; }	}
		
		protected override string m_APP_COMPTYPESEARCH 
		{	get { return "Welririx.AssetManagement.Water.WMRCompTypeSearchApplet"; }	}

		/// <summary>
		/// The base defaults go in first, then the water entries. The pairs are added whatever
		/// result the base call returned, and that result is returned unchanged.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WMRIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionObservationCollection", "ServiceInspObservations");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionObservation", "ServiceInspObservation");
			
			return result; 
		}
		#endregion  
	}
}
