/*
 * Points the inherited observation-creation applet at the water-pump severity, observation and
 * component-type search applets, and at the water inspection, observation-type, severity and
 * sample-unit monikers. These strings are the same ones WPCreateServiceInspApplet returns.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	public class WPCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		#region OVERRIDES
		protected override string m_APP_SEVERSEARCH
		{
			get {return "Welririx.AssetManagement.Water.WPServiceObsSeveritySearchApplet";}
		}

		protected override string m_APP_OBSSEARCH
		{
			get {return "Welririx.AssetManagement.Water.WPServiceObsSearchApplet";}
		}

		protected override string m_APP_COMPTYPESEARCH
		{
			get {return "Welririx.AssetManagement.Water.WPCompTypeSearchApplet";}
		}

		protected override string m_MON_SERVINSPTYPEOBS
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation";}
		}

		protected override string m_MON_SERVINSPTYPESEV
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObSeverity";}
		}

		protected override string m_MON_SERVINSP
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspection";}
		}

		protected override string m_MON_SAMPLEUNIT
		{
			get {return "Welririx.AssetManagement.Water.WPInspectionSampleUnit";}
		}

		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			// After the base defaults, adds the inspection-observation component under the key
			// ServiceInspObservation, written as a literal rather than through a property.
			CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionObservation","ServiceInspObservation");

			return LReturn;
		}
		#endregion
	}
}
