/*
 * Points the shared detail page-select applet at water service inspection details by giving their
 * moniker and binding name. WSLServiceDetailPopApplet and WSLServiceObsDetailPopApplet both name
 * this class as their page-select applet.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLServiceDetailPageSelectApplet : Welririx.AssetManagement.AssetServiceDetailPageSelectApplet
    {
        //*************************************************************************
        //Property: m_MONIKER
        //*************************************************************************	
        protected override string m_MONIKER
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionDetail"; }
        }
        //*************************************************************************
        //Property: Bind
        //*************************************************************************	
        protected override string m_BIND
        {
            // The binding name is the last segment of the moniker above.
            get { return "WSLServiceInspectionDetail"; }
        }
    }
}
