/*
 * Configures the shared detail pop-up applet with the water inspection detail type and with the
 * water applets it opens to select a detail page or create a detail. After the base defaults,
 * SetDefaultValues adds the water detail component to CompList.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	/// <summary>
	/// Summary description for WMRServiceDetailPopApplet.
	/// </summary>
	public class WMRServiceDetailPopApplet : AssetServiceDetailPopApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSPDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionDetail"; }	}

		protected override string m_APP_SERVINSPDETAILPAGESEL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceDetailPageSelectApplet"; }	}

		protected override string m_APP_SERVINSPCREATEDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRCreateServiceTypeDetailApplet"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionDetail", "ServiceInspDetail");
			return result;
		}
		#endregion
	}
}
