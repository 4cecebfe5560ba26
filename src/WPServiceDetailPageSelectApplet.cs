/*
 * Points the inherited detail-page selection applet at the water inspection-detail moniker and the
 * bind name WPServiceInspectionDetail.
 */
namespace Welririx.AssetManagement.Water  
{
	using Welririx.Core;
	public class WPServiceDetailPageSelectApplet:AssetServiceDetailPageSelectApplet
	{
		#region OVERRIDES	
		protected override string m_MONIKER
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionDetail";}
		}

		protected override string m_BIND
		{
			get {return "WPServiceInspectionDetail";}
		}
		#endregion
	}
}
