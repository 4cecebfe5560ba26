/*
 * Gives the service inspection type info applet its water-meter settings: parent access group key
 * 4043, an access group path ending in a slash, and the WMTRServiceInspectionType moniker.
 * SetDefaultValues runs the base defaults first. It then registers a single inspection type under
 * InspType and the type collection under InspTypes, so both are present in CompList.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceInspTypeInfoApplet.
	/// </summary>
	public class WMTRServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
	{
        #region protected Properties implemented from AssetServiceInspTypeInfoApplet base class
        override protected int m_InspTypeParentAccessGroupKey { get{ return 4043; } }
        override protected string m_InspTypeAccessGroupPath { get{ return "Asset Management/Water/Meter/Inspections/"; } }
        override protected string m_MON_SERVINSPTYPE        { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionType";    } }
        #endregion

		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();		
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionType", "InspType");
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeCollection", "InspTypes");
			return l_oResult;
		}
		#endregion
	}
}
