/*
 * Configures the shared create-detail applet for water service line inspection types, supplying
 * the detail-type moniker and naming WSLServiceDetailPopApplet as its pop-up. SetDefaultValues
 * adds the inspection detail component under ServiceInspDetail after the base set-up, the same key
 * WSLServiceDetailPopApplet registers.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
    {
        //*************************************************************************
        //Property: m_MON_SERVINSPTYPEDETAIL
        //*************************************************************************	
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeDetail"; }
        }
        protected override string m_APP_SERVDETAILPOP
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceDetailPopApplet"; }
        }

        /// <summary>
        /// Returns the base result unchanged, although the Add always runs after it.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionDetail", "ServiceInspDetail");

            return res;

        }

    }
}
