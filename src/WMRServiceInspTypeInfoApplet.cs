/*
 * Configures the shared inspection-type info applet for the water meter register. It supplies a
 * fixed parent access-group key, the access-group path also used by the create and update applets,
 * and the water inspection type name. SetDefaultValues adds both the single and the collection
 * water inspection types to CompList.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;

	/// <summary>
	/// Summary description for WMRServiceInspTypeInfoApplet.
	/// </summary>
	public class WMRServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
	{
		#region Protected Methods
		protected override int m_InspTypeParentAccessGroupKey
		{ get { return 4049; } }

		protected override string m_InspTypeAccessGroupPath 
		{ get { return "Asset Management/Water/Meter Register/Inspections/"; } }

		protected override string m_MON_SERVINSPTYPE 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionType"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "InspType");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeCollection", "InspTypes");
			return result;
		}
		#endregion
	}
}
