/*
 * Points the shared severity-info applet at the water observation severity moniker. After the base
 * defaults, it registers the severity collection in CompList under ObsSeverity.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
	{
		protected override string m_MON_SERVINSPTYPEOBSEV
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverityCollection", "ObsSeverity");		
			return result;
		}
	}
}
