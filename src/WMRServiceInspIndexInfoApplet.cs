/*
 * Gives the shared index-info applet the fixed asset type number and the water index type name. It
 * then adds the water index collection to CompList as InspIndexes after the base defaults.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.UI.Web.Controls;
	using Welririx.Utility;

	/// <summary>
	/// Summary description for WMRServiceInspIndexInfoApplet.
	/// </summary>
	public class WMRServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
	{
		#region Protected Methods
		protected override int m_AssetType 
		{	get { return 118; }	}

		protected override string m_MON_SERVINSPNDX 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeIndex"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeIndexCollection", "InspIndexes");
			return result;
		}
		#endregion
	}
}
