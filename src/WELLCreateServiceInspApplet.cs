using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Navigator;
using Welririx.Core.Data;
using Welririx.Core.Exceptions;
using Welririx.UI.Web.Hierarchy;
using Welririx.Core.Messages;
using Welririx.Core.Summary;
using Welririx.Validation.UI;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.Security.Authentication;
using Welririx.Security.Authorization;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLCreateServiceInspApplet.
	/// </summary>
    public class WELLCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public WELLCreateServiceInspApplet()
		{
		}
		
		#region Page Members
		
		/// <summary>
		/// Path to page that will be displayed in right hand frame for the same URL as the
		/// qs. Can also specify full URL.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSP
		{
			// Built on PagePath, so it follows whatever root the base supplies.
			// m_PAGE_CREATESERVINSPNAME repeats the file name alone, so a rename must change both.
			get { return PagePath + "/WaterWell/WELLCreateServiceInspection.aspx"; }
		}

		/// <summary>
		/// Name of ASPX page that will be shown in the main frame to create 
		/// a water service inspection.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSPNAME
		{
			// File name only, with no path; it must match the tail of m_PAGE_CREATESERVINSP.
			get{ return "WELLCreateServiceInspection.aspx"; }
		}
		#endregion

		#region Asset Members
		/// <summary>
		/// Asset name.
		/// </summary>
		protected override string m_ASSETNAME
		{
			// A display name with a space. m_ASSETTYPE below is the lower-case form with no space.
			get { return "Water Well"; }
		}

		/// <summary>
		/// Asset type.
		/// </summary>
		protected override string m_ASSETTYPE
		{
			get { return "waterwell"; }
		}
		#endregion
		
		#region Constant Members
		/// <summary>
		/// AccessGroup Path For WELL (For tracking AccessGroup changes).
		/// </summary>
        protected override string m_InspTypeAccessGroupPath
		{
			// Ends in a slash. The same string is in WELLUpdateServiceInspApplet and
			// WELLServiceInspTypeInfoApplet, so all three must change together.
			get { return "Asset Management/Water/Well/Inspections/"; }
		}

		/// <summary>
		/// Service inspection type moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPE
		{
			// Type moniker. m_MON_SERVINSP below is the inspection itself, a different component.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionType"; }
		}

		/// <summary>
		/// Service inspection detail moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeDetail"; }
		}

		/// <summary>
		/// Service Inspection moniker
		/// </summary>
		protected override string m_MON_SERVINSP
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspection"; }
		}

		/// <summary>
		/// Index history moniker
		/// </summary>
		protected override string m_MON_INDXHIST
		{
			get { return "Welririx.AssetManagement.Water.WELLIndexHistory"; }
		}

		/// <summary>
		/// Service Inspection Type Index moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeIndex"; }
		}

		/// <summary>
		/// Service Inspection Type Observation moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation"; }
		}

		/// <summary>
		/// Service Insp. Type Severity moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPESEV
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObSeverity"; }
		}

		/// <summary>
		/// Service Insp observation moniker
		/// </summary>
		protected override string m_MON_SERVINSPOBS
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionObservation"; }
		}

		/// <summary>
		/// Inspection sample unit moniker
		/// </summary>
		protected override string m_MON_SAMPLEUNIT
		{
			get { return "Welririx.AssetManagement.Water.WELLInspectionSampleUnit"; }
		}
		#endregion

		#region Applet References
		/// <summary>
		/// Returns the moniker for the update service insp applet
		/// </summary>
        protected override string m_APP_INFOVIEWER
        {
            // The info viewer slot points at the WELL update applet, not at a separate viewer
            // applet.
            get { return "Welririx.AssetManagement.Water.WELLUpdateServiceInspApplet"; }
        }

		/// <summary>
		/// Applet for open instruction button
		/// </summary>
    	protected override string m_APP_INFOBUTTON
		{
			get { return "Welririx.AssetManagement.Water.WELLOpenInstructionApplet"; }
		}

		/// <summary>
		/// Severity search applet
		/// </summary>
		protected override string m_APP_SEVERSEARCH
		{
			// The same search applets as WELLCreateServiceInspObsApplet, so keep both lists in
			// step.
			get { return "Welririx.AssetManagement.Water.WELLServiceObsSeveritySearchApplet"; }
		}

		/// <summary>
		/// Observation Search applet
		/// </summary>
		protected override string m_APP_OBSSEARCH
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceObsSearchApplet"; }
		}

		/// <summary>
		/// Comptype search applet
		/// </summary>
		protected override string m_APP_COMPTYPESEARCH
		{
			get { return "Welririx.AssetManagement.Water.WELLCompTypeSearchApplet"; }
		}
		#endregion
	
		#region Method SetDefaultValues()
		/// <summary>
		/// Called to set any defaults at startup. Default implementatio. does nothing, returns
		/// Result.Success.
		/// </summary>
		/// <returns>result</returns>
		protected override Welririx.Core.Result SetDefaultValues()
		{
			// Base defaults run first, so its CompList entries are in place before the WELL ones.
			// The base result is returned as is, and these adds run even when it failed.
			Welririx.Core.Result res = base.SetDefaultValues();			
			// Each entry pairs a component moniker with the name the applet uses for it. The first
			// three match WELLUpdateServiceInspApplet exactly.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspection", "ServiceInsp");
			CompList.Add("Welririx.AssetManagement.Water.WELLIndexHistoryCollection", "IndexHistories");
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionType", "ServiceInspType");
			
			// Both the observation collection and a single observation are registered, under two
			// distinct names.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionObservationCollection", "ServiceInspObservations");
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionObservation", "ServiceInspObservation");
			// Only the base result is reported. The adds themselves return nothing to check.
			return res;
		}
		#endregion
	}
}
