/*
 * Configures the shared inspection-type info applet for hydrants. It sets the parent access-group
 * key, the access-group path, and the type moniker, then registers both the single type and its
 * collection.
 */
namespace Welririx.AssetManagement.Water
{
    using Welririx.Core;
    using Welririx.Core.Business;

	public class WHYServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
	{
		protected override int m_InspTypeParentAccessGroupKey
		{
			get
			{
				return 4036;
			}
		}

		protected override string m_InspTypeAccessGroupPath
		{
			get
			{
				return "Asset Management/Water/Hydrant/Inspections/";
			}
		}

		protected override string m_MON_SERVINSPTYPE
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspectionType";
			}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
               
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType", "InspType");
            // The collection takes the plural name InspTypes beside the single InspType.
            base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeCollection", "InspTypes");
            
			return result;
		}
	}
}
