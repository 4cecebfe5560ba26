/*
 * Overrides only m_MON_SERVINSP. It returns the water service inspection type moniker, whereas the
 * create applet returns the inspection moniker for that member.
 */
using Welririx.Core;
using Welririx.Core.Utilities;
using Welririx.Core.Business ;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.Water
{
	public class WVOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
	{
		protected override string m_MON_SERVINSP
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionType";}
		}
	}
}
