/*
 * Sets asset type 44 and the water inspection-type index moniker for the inherited index info
 * applet.
 */
namespace Welririx.AssetManagement.Water  
{
    using Welririx.Core;
	public class WPServiceInspIndexInfoApplet:AssetServiceInspIndexInfoApplet
	{
		#region OVERRIDES
		protected override int m_AssetType 
		{
			get {return 44;}
		}

		protected override string m_MON_SERVINSPNDX
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeIndex";}
		}

		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			// Appending Collection gives WPServiceInspectionTypeIndexCollection, which is
			// registered as InspIndexes.
			CompList.Add(this.m_MON_SERVINSPNDX + "Collection","InspIndexes");

			return LReturn;
		}
		#endregion

	}
}
