/*
 * Specializes the shared create-service-inspection applet for water valves. Every override returns
 * a fixed string: the page path and page name, asset labels and an access-group path. Others name
 * monikers of the water business objects, or full class names of the applets used for info,
 * instructions, observation and severity search, and component-type search. SetDefaultValues lets
 * the base register its defaults first, then adds the water components to CompList under their
 * bind names.
 */
using Welririx.Core; 
using Welririx.Core.Data ;
using Welririx.Core.Utilities;
using Welririx.Core.Business;
using Welririx.Foundation ;
using Welririx.Core.ServiceInterface;

namespace Welririx.AssetManagement.Water
{
	public class WVCreateServiceInspApplet : Welririx.AssetManagement.AssetCreateServiceInspApplet
	{
		protected override string m_PAGE_CREATESERVINSP
		{
			// Built on base.PagePath, so the page moves with wherever the base roots its pages.
			// The name-only override below must keep the same file name.
			get{return (base.PagePath + "/WaterValve/WVCreateServiceInspection.aspx");}
		}
		protected override string m_PAGE_CREATESERVINSPNAME
		{
			get{return ("WVCreateServiceInspection.aspx");}
		}
		
		protected override string m_ASSETNAME
		{
			get{return "Water Valve";}
		}
		protected override string m_ASSETTYPE
		{
			get{return "watervalve";}
		}

		/// <summary>
		/// The update applet and the inspection-type info applet in this folder return the same
		/// path, so a change here belongs in all three.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath
		{
			get{return "Asset Management/Water/Valve/Inspections/";}
		}
		protected override string m_MON_SERVINSPTYPE
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionType";}
		}
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeDetail";}
		}
		protected override string m_MON_SERVINSP	
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspection";}
		}
		protected override string m_MON_INDXHIST
		{
			get{return "Welririx.AssetManagement.Water.WVIndexHistory";}
		}
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeIndex";}
		}
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation";}
		}
		protected override string m_MON_SERVINSPTYPESEV
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity";}
		}
		protected override string m_MON_SERVINSPOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionObservation";}
		}
		protected override string m_MON_SAMPLEUNIT
		{
			get{return "Welririx.AssetManagement.Water.WVInspectionSampleUnit";}
		}

		/// <summary>
		/// These strings are class names of applets in this namespace. Renaming any of those
		/// classes means changing the string here too, or the applet can no longer be found by
		/// name.
		/// </summary>
		protected override string m_APP_INFOVIEWER
		{
			get{return "Welririx.AssetManagement.Water.WVUpdateServiceInspApplet";}
		}
		protected override string m_APP_INFOBUTTON
		{
			get{return "Welririx.AssetManagement.Water.WVOpenInstructionApplet";}
		}
		protected override string m_APP_SEVERSEARCH
		{
			get{return "Welririx.AssetManagement.Water.WVServiceObsSeveritySearchApplet";}
		}
		protected override string m_APP_OBSSEARCH
		{
			get{return "Welririx.AssetManagement.Water.WVServiceObsSearchApplet";}
		}
		protected override string m_APP_COMPTYPESEARCH
		{
			get{return "Welririx.AssetManagement.Water.WVCompTypeSearchApplet";}
		}

		/// <summary>
		/// The base runs first, so its own defaults are in place before the water entries are
		/// added.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// Each entry pairs a component moniker with its CompList name. A collection moniker is
			// the item moniker with a Collection suffix.
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WVIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionObservationCollection",
				"ServiceInspObservations");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionObservation",
			              "ServiceInspObservation");
			return result;
		}
	}
}
