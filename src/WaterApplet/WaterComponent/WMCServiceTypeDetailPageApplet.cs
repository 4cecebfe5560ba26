namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;	
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceTypeDetailPageApplet.
	/// </summary>
	public class WMCServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
	{
		protected override string m_APP_CREATESERVDETAIL			{get{return "Welririx.AssetManagement.Water.WMCCreateServiceTypeDetailApplet";}}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();			
			// After the base defaults, the detail collection is registered as DetailLinks.
			CompList.Add("Welririx.AssetManagement.Water.WMCServiceInspectionTypeDetailCollection", "DetailLinks");
			return result;
		}
	}
}
