/*
 * Adapts the service-inspection lookup to water backflow. It supplies the lookup control path and
 * an asset type code, and deletes an inspection through the WBFServiceInspection business
 * component.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core.Business;
	using Welririx.Core.Data;

	public class WBFLookupServiceInspApplet : LookupServiceInspApplet
	{
		#region Overrides of LookupServiceInspApplet implementation

		protected override string PageUrl 
		{
			get
			{
				return PagePath + @"/WaterBackflow/WBFLookupServiceInsp.ascx";
			}
		}
		
		protected override int m_AssetType
		{
			get
			{
				return 38;
			}
		}
		#endregion

		protected override Core.Result DeleteInspection(int InspKey)
		{
			Core.Result rsl = Core.Result.Success;
			IWBFServiceInspection rule = (IWBFServiceInspection)NewComponent(@"Welririx.AssetManagement.Water.WBFServiceInspection", CurrentUser);
			rule.InspectionNumber = InspKey;
			rsl = rule.LoadByKey();
			// A key with no matching record leaves the no-data result in rsl and skips Delete; a
			// failed load is returned as is.
			if (rsl.IsSuccess && !rsl.IsNoDataFound)
				rsl = rule.Delete();
			return rsl;
		}
	}
}
