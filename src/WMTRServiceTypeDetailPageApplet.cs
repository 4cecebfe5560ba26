/*
 * Tells the service type detail page applet to open WMTRCreateServiceTypeDetailApplet when
 * creating details. After the base defaults, it adds the type detail collection under the ID
 * DetailLinks.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	/// <summary>
	/// Summary description for WMTRServiceTypeDetailPageApplet.
	/// </summary>
	public class WMTRServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
	{	
		#region Public Interface Methods
		override protected string m_APP_CREATESERVDETAIL { get {return "Welririx.AssetManagement.Water.WMTRCreateServiceTypeDetailApplet";} }		

		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeDetailCollection", "DetailLinks");
			return l_oResult;
		}
		#endregion		
	}
}
