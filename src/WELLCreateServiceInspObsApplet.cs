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
	/// Summary description for WELLCreateServiceInspObsApplet.
	/// </summary>
	public class WELLCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
				
		#region Constant Members
		
		/// <summary>
		/// Severity search applet
		/// </summary>
		protected override string m_APP_SEVERSEARCH
		{
			// The same search applets as WELLCreateServiceInspApplet uses. A change there should
			// be made here too.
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

		/// <summary>
		/// Service inspection type observation moniker
		/// </summary>
		protected override string m_MON_SERVINSPTYPEOBS
		{
			// The type observation and type severity monikers, matching those in
			// WELLCreateServiceInspApplet.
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
		/// Service Insp component moniker
		/// </summary>
		protected override string m_MON_SERVINSP
		{
			// The inspection moniker, not the inspection type moniker.
			get { return "Welririx.AssetManagement.Water.WELLServiceInspection"; }
		}

		/// <summary>
		/// Inspection sample unit moniker
		/// </summary>
		protected override string m_MON_SAMPLEUNIT
		{
			get { return "Welririx.AssetManagement.Water.WELLInspectionSampleUnit"; }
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
			// Base defaults run first. Its result is returned whether or not it succeeded.
			Welririx.Core.Result res = base.SetDefaultValues();
			// Only the single observation is registered here, not the observation collection that
			// the create-inspection applet also adds.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionObservation", "ServiceInspObservation");
			return res;
		}
		#endregion
	}
}
