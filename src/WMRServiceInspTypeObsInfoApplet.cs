/*
 * Configures the shared observation-info applet with the water observation type and the water
 * pop-up applet it opens. SetDefaultValues adds the collection and single observation types to
 * CompList. Their short names come from inherited members rather than literals.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRServiceInspTypeObsInfoApplet.
	/// </summary>
	public class WMRServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSPTYPEOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation"; }}

		protected override string m_APP_SERVDETAILPOP 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceObsDetailPopApplet"; }}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation", m_CL_OBSERVATION);
			return result;
		}
		#endregion
	}
}
