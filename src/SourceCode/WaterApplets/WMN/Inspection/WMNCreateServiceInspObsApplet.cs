/*
 * Points the shared observation-creation applet at water-main types. The overrides name the search
 * applets it opens and the inspection, observation-type, severity and sample-unit monikers.
 * SetDefaultValues adds the single-observation component to CompList.
 */
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.AssetManagement;
using Welririx.Core.Data;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WMNCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		protected override string m_APP_SEVERSEARCH
		{
			get{return "Welririx.AssetManagement.Water.WMNServiceObsSeveritySearchApplet";}
		}

		protected override string m_APP_OBSSEARCH
		{
			get{return "Welririx.AssetManagement.Water.WMNServiceObsSearchApplet";}
		}

		protected override string m_APP_COMPTYPESEARCH
		{
			get{return "Welririx.AssetManagement.Water.WMNCompTypeSearchApplet";}
		}

		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation";}
		}

		protected override string m_MON_SERVINSPTYPESEV
		{
			get{return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity";}
		}

		protected override string m_MON_SERVINSP
		{
			get{return "Welririx.AssetManagement.Water.WMNServiceInspection";}
		}

		protected override string m_MON_SAMPLEUNIT
		{
			get {return "Welririx.AssetManagement.Water.WMNInspectionSampleUnit";}
		}

		protected override Result SetDefaultValues()
		{
			// The base Result is returned even though the Add below runs after a failed base call.
			// The moniker is a literal equal to m_MON_SERVINSPOBS in WMNCreateServiceInspApplet,
			// so the two must be kept in step by hand.
			Result Res = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMNServiceInspectionObservation","ServiceInspObservation");
			return Res;
		}

	}
}
