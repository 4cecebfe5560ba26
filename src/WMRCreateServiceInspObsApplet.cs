/*
 * Configures the shared observation-creation applet for the water meter register. It names the
 * water search applets and component types that the base class reads, and adds the water
 * observation component to CompList after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRCreateServiceInspObsApplet.
	/// </summary>
	public class WMRCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		#region Protected Methods
		protected override string m_APP_SEVERSEARCH 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceObsSeveritySearchApplet"; }	}

		protected override string m_APP_OBSSEARCH 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceObsSearchApplet"; }	}

		protected override string m_APP_COMPTYPESEARCH 
		{	get { return "Welririx.AssetManagement.Water.WMRCompTypeSearchApplet"; }	}

		protected override string m_MON_SERVINSPTYPEOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation"; }	}

		protected override string m_MON_SERVINSPTYPESEV 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity"; }	}

		protected override string m_MON_SERVINSP 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspection"; }	}

		protected override string m_MON_SAMPLEUNIT 
		{	get { return "Welririx.AssetManagement.Water.WMRInspectionSampleUnit"; }	}

		/// <summary>
		/// The base call runs first, so its CompList entries come before the one added here. Its
		/// result is passed back untouched, even though the entry is added regardless of that
		/// result.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionObservation", "ServiceInspObservation");
			return result; 
		}
		#endregion
	}
}
