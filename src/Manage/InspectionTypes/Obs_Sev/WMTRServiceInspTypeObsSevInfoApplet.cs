/*
 * Points the observation severity info applet at the water-meter severity class through its
 * moniker override. After the base defaults, it adds the matching severity collection under the ID
 * ObsSeverity.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{	
	/// <summary>
	/// Summary description for WMTRServiceInspTypeObsSevInfoApplet.
	/// </summary>
	public class WMTRServiceInspTypeObsSevInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeObsSevInfoApplet
	{
        #region protected Properties implemented from AssetServiceInspTypeObsSevInfoApplet base class
        override protected string m_MON_SERVINSPTYPEOBSEV { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity"; } }
        #endregion		

		#region Public Interface Methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverityCollection", "ObsSeverity");
			return l_oResult;
		}
		#endregion				
	}
}
