/*
 * Supplies the water-meter values that the base class of the service inspection index info applet
 * reads: asset type 42, the same value WMTRInspectionTypeApplet returns, and the index component
 * moniker. SetDefaultValues calls the base first and then adds the index collection under the ID
 * InspIndexes.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceInspIndexInfoApplet.
	/// </summary>
	public class WMTRServiceInspIndexInfoApplet : Welririx.AssetManagement.AssetServiceInspIndexInfoApplet
	{	
        #region protected Properties implemented from AssetServiceInspIndexInfoApplet base class
        override protected int m_AssetType {get{ return 42; } }
        override protected string m_MON_SERVINSPNDX {get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeIndex"; } }
        #endregion

		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeIndexCollection", "InspIndexes");
			return l_oResult;
		}
		#endregion
	}
}
