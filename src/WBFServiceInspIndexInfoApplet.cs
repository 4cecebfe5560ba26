/*
 * Points the shared inspection index info applet at the water backflow inspection type index
 * component and at asset type 38. It also adds the index collection under "InspIndexes" once the
 * base defaults are in place.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFServiceInspIndexInfoApplet.
	/// </summary>
	public class WBFServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
	{
		#region Public Properties
		protected override int m_AssetType
		{
			get
			{
				return 38;
			}
		}

		protected override string m_MON_SERVINSPNDX 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeIndex";
			}
		}
		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()	
		{
			// The base result is returned unchanged, and the collection is added even when that
			// result reports failure.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeIndexCollection", "InspIndexes");
			return result;
		}
		#endregion
	}
}
