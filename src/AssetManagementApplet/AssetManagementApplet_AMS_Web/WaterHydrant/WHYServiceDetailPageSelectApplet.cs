/*
 * Sets the moniker and bind name of the hydrant inspection detail type for the shared detail
 * page-selection applet.
 */
namespace Welririx.AssetManagement.Water
{
	public class WHYServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
	{
		protected override string m_MONIKER
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspectionDetail";
			}
		}

		protected override string m_BIND
		{
			get
			{
				return "WHYServiceInspectionDetail";
			}
		}
	}
}
