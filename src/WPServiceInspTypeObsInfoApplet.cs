/*
 * Sets the water observation-type moniker and the observation detail pop-up applet for the
 * inherited observation info applet.
 */
namespace Welririx.AssetManagement.Water 
{
	using Welririx.Core;
	using Welririx.Core.Business;

	public class WPServiceInspTypeObsInfoApplet:AssetServiceInspTypeObsInfoApplet
	{
		#region  OVERRIDES  
		protected override string m_MON_SERVINSPTYPEOBS
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation"; }
		}

		protected override string m_APP_SERVDETAILPOP
		{
            get { return "Welririx.AssetManagement.Water.WPServiceObsDetailPopApplet"; }
		}




		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

            // The keys come from the base constants m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION
            // rather than literals. The observation collection and the single observation are
            // registered under separate keys.
            CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
            CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation", m_CL_OBSERVATION);

			return LReturn;
		}
		#endregion
	}
}
