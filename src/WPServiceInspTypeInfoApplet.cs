/*
 * Gives the inherited inspection-type info applet its water-pump access-group settings and
 * inspection-type moniker. It then registers that moniker singly as InspType and, with a
 * Collection suffix, as InspTypes.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	public class WPServiceInspTypeInfoApplet:AssetServiceInspTypeInfoApplet
	{
		#region OVERRIDES
		/// <summary>
		/// Fixed parent access-group key, returned as a number that is not derived from the path
		/// below.
		/// </summary>
		protected override int m_InspTypeParentAccessGroupKey
		{
			get {return 4058;}
		}

		protected override string m_InspTypeAccessGroupPath 
		{
			get {return "Asset Management/Water/Pump/Inspections/";}
		}

		protected override string m_MON_SERVINSPTYPE
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionType";}
		}
		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add(this.m_MON_SERVINSPTYPE,"InspType");
			CompList.Add(this.m_MON_SERVINSPTYPE + "Collection","InspTypes");

			return LReturn;
		}
		#endregion
	}
}
