/*
 * Configures the shared create-observation applet for WMC service inspections: the overrides name
 * the search applets and component monikers the base uses, and SetDefaultValues adds the
 * observation component after the base defaults.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMCCreateServiceInspObsApplet.
	/// </summary>
	public class WMCCreateServiceInspObsApplet : Welririx.AssetManagement.AssetCreateServiceInspObsApplet
	{
		#region "Applet monikers"
		protected override string m_APP_SEVERSEARCH
		{
			get{	return "Welririx.AssetManagement.Water.WMCServiceObsSeveritySearchApplet"; }
		}

		protected override string m_APP_OBSSEARCH
		{
			get{return "Welririx.AssetManagement.Water.WMCServiceObsSearchApplet";}
		}

		protected override string m_APP_COMPTYPESEARCH
		{
			get { return "Welririx.AssetManagement.Water.WMCCompTypeSearchApplet"; }
		}
		#endregion
		
		#region "Component monikers"
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{ return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObservation"; }
		}

		/// <summary>
		/// Matches m_MONIKER in WMCServiceObsSeveritySearchApplet, which searches the same severity
		/// component.
		/// </summary>
		protected override string m_MON_SERVINSPTYPESEV
		{
			get{ return "Welririx.AssetManagement.Water.WMCServiceInspectionTypeObSeverity"; }
		}

		protected override string m_MON_SERVINSP
		{
			get{ return "Welririx.AssetManagement.Water.WMCServiceInspection"; }
		}

		protected override string m_MON_SAMPLEUNIT
		{
			get{ return "Welririx.AssetManagement.Water.WMCInspectionSampleUnit"; }
		}
		#endregion

		protected override Result SetDefaultValues()
		{
			// The base defaults run first and their Result is returned unchanged; the observation
			// component is added to CompList after them even if that Result is a failure.
			Result rt = base.SetDefaultValues();

			//add the properies that are defined by the implementing applet
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionObservation","ServiceInspObservation");

			return rt;
		}

		public WMCCreateServiceInspObsApplet()
		{
		}
	}
}
