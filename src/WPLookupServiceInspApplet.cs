/*
 * Water-pump lookup applet. It loads the lookup user control from the WaterPump folder, reports
 * asset type 44, and deletes an inspection by its number.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.UI.Web.Controls;

	using Welririx.Core;
	using Welririx.Core.Exceptions;

	public class WPLookupServiceInspApplet:LookupServiceInspApplet
	{
		#region OVERRIDES
		protected override string PageUrl 
		{
			get{return this.PagePath + "/WaterPump/WPLookupServiceInsp.ascx";}
		}

		protected override int m_AssetType
		{
			get {return 44;}
		}
		#endregion



		/// <summary>
		/// Creates an inspection component for the current user, sets its InspectionNumber to
		/// InspKey, and loads it by key. The delete runs only when the load succeeded and found a
		/// record.
		/// </summary>
		protected override Result DeleteInspection(int InspKey)
		{
			Result LReturn = Result.Success;
            Welririx.Core.Business.IComponent LComponent = NewComponent("Welririx.AssetManagement.Water.WPServiceInspection", this.CurrentUser);
            ((IWPServiceInspection)LComponent).InspectionNumber = InspKey;
			LReturn = LComponent.LoadByKey();
			// When the load succeeds but finds no row, its result is returned unchanged and no
			// delete is attempted.
			if( LReturn.IsSuccess && !LReturn.IsNoDataFound )	
			{
				LReturn = LComponent.Delete();
			}
			return LReturn;
		}
	}
}
