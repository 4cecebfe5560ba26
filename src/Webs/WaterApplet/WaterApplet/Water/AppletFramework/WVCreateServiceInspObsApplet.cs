/*
 * Specializes the shared create-observation applet for water valves. It returns the class names of
 * the water search applets and the monikers of the water inspection, observation-type, severity
 * and sample-unit objects. These values match what the create-inspection applet returns for the
 * same members.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.ServiceInterface ;
using Welririx.Foundation ;

namespace Welririx.AssetManagement.Water
{
	public class WVCreateServiceInspObsApplet : Welririx.AssetManagement.AssetCreateServiceInspObsApplet
	{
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
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation";}
		}
		protected override string m_MON_SERVINSPTYPESEV
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity";}
		}
		protected override string m_MON_SERVINSP	
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspection";}
		}
		protected override string m_MON_SAMPLEUNIT
		{
			get{return "Welririx.AssetManagement.Water.WVInspectionSampleUnit";}
		}

		protected override Result SetDefaultValues()
		{
			// Base defaults go in first. The water observation is then added under
			// ServiceInspObservation, the same CompList name the create-inspection applet uses.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionObservation",
			              "ServiceInspObservation");
			return result;
		}
	}
}
