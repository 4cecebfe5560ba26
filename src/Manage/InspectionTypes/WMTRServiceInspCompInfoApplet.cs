/*
 * Gives the component info applet the water-meter inspection type moniker. After the base
 * defaults, it adds a WMTRServiceInspectionType component under InspType, the same class and ID
 * that the type info and detail applets register.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceInspCompInfoApplet.
	/// </summary>
	public class WMTRServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
	{
        #region protected Properties implemented from AssetServiceInspCompInfoApplet base class
        override protected string m_MON_SERVTYPES   { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionType"; } }
        #endregion				

		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionType", "InspType");
			return l_oResult;
        }
		#endregion							
	}
}
