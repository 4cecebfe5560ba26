/*
 * Names the water applet that the shared detail-page applet uses to create a detail. After the
 * base defaults it adds the water detail collection to CompList as DetailLinks.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	/// <summary>
	/// Summary description for WMRServiceTypeDetailPageApplet.
	/// </summary>
	public class WMRServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
	{
		#region Protected Methods
		protected override string m_APP_CREATESERVDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRCreateServiceTypeDetailApplet"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeDetailCollection", "DetailLinks");
			return result;
		}
		#endregion
	}
}
