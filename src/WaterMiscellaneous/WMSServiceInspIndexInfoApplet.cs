/*
 * Sets the shared index info applet to the water miscellaneous asset type and the WMS inspection
 * type index name. After the base defaults, it adds the index collection to CompList as
 * InspIndexes.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.AssetManagement.Operations;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
    public class WMSServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
    {
        /// <summary>
        /// The AssetType enum value is cast to int, the same value the lookup applet returns.
        /// </summary>
        protected override int m_AssetType { get { return (int)AssetType.WaterMiscellaneous; } }
        protected override string m_MON_SERVINSPNDX { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeIndex"; } }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeIndexCollection", "InspIndexes");
            
            return result;
        }
    }
}
