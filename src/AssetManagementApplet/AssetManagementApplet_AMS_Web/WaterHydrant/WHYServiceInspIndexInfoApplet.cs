/*
 * Sets the hydrant asset type and index moniker for the shared index-info applet. After the base
 * defaults, it adds the index collection under InspIndexes.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Persistence;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
	{
		//Define Variables
        
        protected override int m_AssetType
        {
            get
            {
                // Must match the value in WHYInspectionTypeApplet and WHYLookupServiceInspApplet.
                return 12;
            }
        }

        protected override string m_MON_SERVINSPNDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeIndex";
            }
        }

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
   
            base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeIndexCollection", "InspIndexes");

			return result;
		}
    }
}
