/*
 * Configures the shared lookup applet with the hydrant lookup control path and asset type.
 * DeleteInspection creates a hydrant inspection, sets its number to the given key, loads it, and
 * deletes it only when the load succeeds and found a row.
 */
using Welririx.Persistence;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	public class WHYLookupServiceInspApplet : Welririx.AssetManagement.LookupServiceInspApplet
	{
		//Define variables
        protected override string PageUrl
        {
            get
            {
                return base.PagePath + "/WaterHydrant/WHYLookupServiceInsp.ascx";
            }
        }
		protected override int m_AssetType
		{
			get
			{
				return 12;
			}
		}

		protected override Result DeleteInspection(int InspKey)
		{
			Result result = Result.Success;

			IWHYServiceInspection ServiceInsp = (IWHYServiceInspection)NewComponent("Welririx.AssetManagement.Water.WHYServiceInspection", CurrentUser);

			((IWHYServiceInspectionBase)ServiceInsp).InspectionNumber = InspKey;

			result = ((IComponent)ServiceInsp).LoadByKey();
			// A missing row leaves Delete uncalled and returns the load result, which is a success
			// flagged as no data found.
			if(result.IsSuccess && !result.IsNoDataFound)
			{
				result = ((IComponent)ServiceInsp).Delete();
			}

			return result;
		}
	}
}
