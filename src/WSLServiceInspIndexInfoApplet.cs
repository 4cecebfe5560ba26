/*
 * Configures the shared index-info applet for water service lines with asset type 45 and the water
 * inspection-type index moniker. SetDefaultValues runs the base set-up and then registers the
 * index collection under InspIndexes.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	public class WSLServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
	{	
        //*************************************************************************
        //Property: m_AssetType
        //*************************************************************************	
        protected override int m_AssetType
        {
            get { return 45; }
        }
        protected override string m_MON_SERVINSPNDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeIndex";
            }
        }
        /// <summary>
        /// This registers the Collection form, not the single index type named by
        /// m_MON_SERVINSPNDX; the base result is returned as is.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeIndexCollection", "InspIndexes");

            return res;

        }

    }
}
