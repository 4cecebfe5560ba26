namespace Welririx.AssetManagement.Water
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Exceptions;
	using Welririx.Core.Data;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Water Backflow variant of the create-inspection applet. It only supplies the page names,
	/// access path, monikers and applet names the base applet works with.
	/// </summary>
	public class WBFCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		#region Overrides of AssetCreateServiceInspApplet implementation

		/// <summary>
		/// Full path and bare file name of the same page; change both together.
		/// </summary>
		protected override string m_PAGE_CREATESERVINSP
		{
			get { return PagePath + @"/WaterBackflow/WBFCreateServiceInspection.aspx"; }
		}

		protected override string m_PAGE_CREATESERVINSPNAME
		{
			get { return @"WBFCreateServiceInspection.aspx"; }
		}

		protected override string m_ASSETNAME
		{
			get { return @"Water Backflow"; }
		}

		protected override string m_ASSETTYPE
		{
			get { return @"waterbackflow"; }
		}

		/// <summary>
		/// Identical to the path in WBFUpdateServiceInspApplet, trailing slash included; keep the
		/// two in step.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath
		{
			get { return @"Asset Management/Water/Backflow Preventer/Inspections/"; } 
		}
	
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Entity. </summary>
		protected override string m_MON_SERVINSPTYPE
		{
			// Every moniker here is a full type name held as text, so a renamed entity fails only
			// at run time.
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionType"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Detail Entity. </summary>
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeDetail"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Entity. </summary>
		protected override string m_MON_SERVINSP
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspection"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Index History Entity. </summary>
		protected override string m_MON_INDXHIST
		{
			get { return @"Welririx.AssetManagement.Water.WBFIndexHistory"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Index Entity. </summary>
		protected override string m_MON_SERVINSPTYPEINDX
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeIndex"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Observation Entity. </summary>
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Type Observation Severity Entity. </summary>
		protected override string m_MON_SERVINSPTYPESEV
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Observation Entity. </summary>
		protected override string m_MON_SERVINSPOBS
		{
			get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionObservation"; }
		}
		/// <summary> Gets the <b>Moniker</b> of the Service Inspection Sample Unit Entity. </summary>
		protected override string m_MON_SAMPLEUNIT
		{
			get { return @"Welririx.AssetManagement.Water.WBFInspectionSampleUnit"; }
		}

		#endregion

		#region Overrides of AssetUpdateServiceInspApplet implementation

        /// <summary>
        /// Applets are named by full type name; renaming one of these classes breaks the lookup
        /// without a build error.
        /// </summary>
        protected override string m_APP_INFOVIEWER { get { return @"Welririx.AssetManagement.Water.WBFUpdateServiceInspApplet"; } }
        protected override string m_APP_INFOBUTTON { get { return @"Welririx.AssetManagement.Water.WBFOpenInstructionApplet"; } }
        protected override string m_APP_SEVERSEARCH { get { return @"Welririx.AssetManagement.Water.WBFServiceObsSeveritySearchApplet"; } }
        protected override string m_APP_OBSSEARCH { get { return @"Welririx.AssetManagement.Water.WBFServiceObsSearchApplet"; } }
        protected override string m_APP_COMPTYPESEARCH { get { return @"Welririx.AssetManagement.Water.WBFCompTypeSearchApplet"; } }
        #endregion

        /// <summary>
        /// The base defaults run first and the entries below are added on top; the base result is
        /// returned unchanged.
        /// </summary>
        protected override Core.Result SetDefaultValues()
        {
            Core.Result rsl = base.SetDefaultValues();
			// Each entry pairs a component moniker with a name. The first three pairs are the same
			// as in WBFUpdateServiceInspApplet.
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspection", "ServiceInsp");
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFIndexHistoryCollection", "IndexHistories");
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspectionType", "ServiceInspType");
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspectionObservationCollection", "ServiceInspObservations");
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspectionObservation", "ServiceInspObservation");
            return rsl;
        }
    }
}
