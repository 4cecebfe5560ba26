/*
 * Adapts the shared service-inspection lookup to water meters: it supplies the lookup control's
 * path, an asset type number and a delete by inspection key.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>Looks up the service inspections of water meters.</summary>
	public class WMTRLookupServiceInspApplet : LookupServiceInspApplet
	{
		protected override string PageUrl { get { return PagePath + "/WaterMeter/WMTRLookupServiceInsp.ascx"; } }
		protected override int m_AssetType { get { return 42; } }

		protected override Result DeleteInspection(int InspKey)
		{
			IWMTRServiceInspection insp = (IWMTRServiceInspection)NewComponent("Welririx.AssetManagement.Water.WMTRServiceInspection", CurrentUser);
			insp.InspectionNumber = InspKey;
			Result result = insp.LoadByKey();
			// Delete runs only when the load succeeded and found a row; otherwise the load Result
			// is returned.
			if (result.IsSuccess && !result.IsNoDataFound)
				result = insp.Delete();
			return result;
		}
	}
}
