/*
 * Gives the shared severity info applet the hydrant severity moniker. After the base defaults, it
 * registers the severity collection under ObsSeverity.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
	{
        protected override string m_MON_SERVINSPTYPEOBSEV
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity";
            }
        }

        protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverityCollection", "ObsSeverity");
			
			return result;
		}
	}
}
