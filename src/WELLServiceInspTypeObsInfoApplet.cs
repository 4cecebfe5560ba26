using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Service Inspection Type Observation Info. applet for WELL.
	/// </summary>
    public class WELLServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
    {
        #region Component Reference
        /// <summary>
        /// returns the moniker for the service inspection Observation
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation"; }
        }
		#endregion

		#region Constant Members
		/// <summary>
		/// returns the Service Inspection Observation Detail Page Applet
		/// </summary>
		protected override string m_APP_SERVDETAILPOP
		{
			// The observation detail pop applet, not WELLServiceDetailPopApplet.
			get{ return "Welririx.AssetManagement.Water.WELLServiceObsDetailPopApplet"; }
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
			// Base defaults run first. Only the base result is returned.
			Welririx.Core.Result res = base.SetDefaultValues();
			// The names come from the base's m_CL_ members, not from literals, so both entries
			// always carry the base's names.
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation", m_CL_OBSERVATION);
			return res;
		}
		#endregion
	}
}
