/*
 * Binds the shared detail page-select applet to the water inspection detail. It gives the full
 * moniker and the bare class name as the bind name.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
	{
		protected override string m_MONIKER
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionDetail";}
		}
		protected override string m_BIND
		{
			get{return "WVServiceInspectionDetail";}
		}
	}
}
