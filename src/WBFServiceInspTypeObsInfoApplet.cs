/*
 * Adapts the shared observation info applet to water backflow by naming the observation component
 * and the observation detail popup applet. It then adds the observation collection and a single
 * observation under the IDs held in the inherited m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFServiceInspTypeObsInfoApplet.
	/// </summary>
	public class WBFServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet	
	{
		#region Protected Properties
		protected override string m_MON_SERVINSPTYPEOBS 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation";
			}
		}

		protected override string m_APP_SERVDETAILPOP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceObsDetailPopApplet";
			}
		}
		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// The IDs come from inherited members rather than literals, so renaming them in the
			// base class carries through here.
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation", m_CL_OBSERVATION);
			return result;
		}
		#endregion		
	}
}
