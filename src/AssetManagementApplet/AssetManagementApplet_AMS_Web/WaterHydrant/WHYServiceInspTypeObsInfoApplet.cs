/*
 * Sets the hydrant observation type moniker and popup applet for the shared observation info
 * applet. It registers the collection and the single class under names taken from inherited
 * constants rather than literals.
 */
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceInspTypeObsInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsInfoApplet
	{
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation";
			}
		}

		protected override string m_APP_SERVDETAILPOP
		{
			get
			{				
				return "Welririx.AssetManagement.Water.WHYServiceObsDetailPopApplet";
			}
		}

		protected override Result SetDefaultValues()
		{			
			Result result = base.SetDefaultValues();

			// Changing the inherited m_CL_ constants renames these entries as well.
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation", m_CL_OBSERVATION);

			return result;
		}
	}
}
