/*
 * Sets the shared index-info applet to the water inspection-type index moniker and the asset-type
 * number shared with the inspection-type applet. After the base defaults, it registers the index
 * collection in CompList as InspIndexes.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business ;

namespace Welririx.AssetManagement.Water
{
	public class WVServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet 
	{
		protected override int m_AssetType
		{
			get{return 46;}
		}
		protected override string m_MON_SERVINSPNDX
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeIndex";}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeIndexCollection", "InspIndexes");		
			return result;
		}
	}
}
