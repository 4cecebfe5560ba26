/*
 * Configures the shared severity-info applet with the water severity moniker. After the base
 * set-up it registers the severity collection under ObsSeverity.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
    {
        //*************************************************************************
        //Property: m_MON_SERVINSPTYPEOBSEV
        //*************************************************************************	
        protected override string m_MON_SERVINSPTYPEOBSEV
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity"; }
        }

        /// <summary>
        /// The registered type is the Collection form of the moniker above; the base result is
        /// returned unchanged.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverityCollection", "ObsSeverity");

            return res;

        }

    }
}
