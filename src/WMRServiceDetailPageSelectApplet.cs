/*
 * Sets the type name and the binding name that the shared detail-page select applet reads, both
 * for the water inspection detail. No logic is added.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	/// <summary>
	/// UserControl for add/edit of DetailPage. 
	/// </summary>
	public class WMRServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
	{
		#region Protected Methods
		protected override string m_MONIKER 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionDetail"; }	}

		protected override string m_BIND
		{	get { return "WMRServiceInspectionDetail"; }	}
		#endregion
	}
}
