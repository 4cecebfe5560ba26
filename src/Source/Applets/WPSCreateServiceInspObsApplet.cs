/*
 * Configures the observation-creation applet for water pump stations by overriding the applet and
 * type names used by the inherited AssetCreateServiceInspObsApplet. Its search applets are the
 * observation, severity and component-type searches defined alongside, so these applets open one
 * another by type name.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Applet;
using Welririx.Applet.Controller;
using Welririx.Applet.View;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	#region Class : WPSCreateServiceInspObsApplet

	/// <summary>WPSCreateServiceInspObsApplet applet class.</summary>
	/// <remarks>
	/// applet for creating water observations.
	/// </remarks>
	public class WPSCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet 
	{
        protected override string m_APP_SEVERSEARCH { get { return "Welririx.AssetManagement.Water.WPSServiceObsSeveritySearchApplet"; } }
        protected override string m_APP_OBSSEARCH { get { return "Welririx.AssetManagement.Water.WPSServiceObsSearchApplet"; } }
        protected override string m_APP_COMPTYPESEARCH { get { return "Welririx.AssetManagement.Water.WPSCompTypeSearchApplet"; } }
        protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation"; } }
        protected override string m_MON_SERVINSPTYPESEV { get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity"; } }
        protected override string m_MON_SERVINSP { get { return "Welririx.AssetManagement.Water.WPSServiceInspection"; } }
        protected override string m_MON_SAMPLEUNIT { get { return "Welririx.AssetManagement.Water.WPSInspectionSampleUnit"; } }
		protected override Result SetDefaultValues() 
		{     
			// The base defaults come first, and only the single observation entry is added; the
			// base result is returned as is, so the Add runs whatever it reports.
			Result res = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionObservation", "ServiceInspObservation");

            return res;
		}    
    }
	
	#endregion

}
