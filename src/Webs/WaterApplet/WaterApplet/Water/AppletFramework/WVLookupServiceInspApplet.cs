/*
 * Points the shared service-inspection lookup at the water valve lookup control and the shared
 * asset-type number. DeleteInspection loads the water inspection with the given key and deletes it
 * only when a record is found.
 */
using Welririx.Core; 
using Welririx.Core.Business ;
using Welririx.Core.Utilities;
using Welririx.Core.Data ;
using Welririx.Foundation ;
using Welririx.Core.Security ;
using Welririx.Core.ServiceInterface;


namespace Welririx.AssetManagement.Water
{
	public class WVLookupServiceInspApplet : Welririx.AssetManagement.LookupServiceInspApplet
	{
		protected override string PageUrl
		{
			get{return base.PagePath+ "/WaterValve/WVLookupServiceInsp.ascx";}
		}

		protected override int m_AssetType
		{
			get{return 46;}
		}
		protected override Result DeleteInspection(int InspKey)
		{
			Result result = Result.Success;
			// A new inspection component is created from its moniker for the current user, keyed
			// by InspKey, and then loaded.
			IWVServiceInspection myInspection = (IWVServiceInspection)this.NewComponent("Welririx.AssetManagement.Water.WVServiceInspection", CurrentUser);
			myInspection.InspectionNumber = InspKey; 
			result = myInspection.LoadByKey();			
			// A failed load, or a key that matches no row, returns the load result as is and
			// deletes nothing.
			if (result.IsSuccess &&  !result.IsNoDataFound)
			{	  			 	
				result = myInspection.Delete();
			}
		    return result;
		}

	}
}
