/*
 * Configures the shared service detail popup applet for water backflow preventers. It names the
 * inspection detail component, the applet for selecting a detail page and the applet for creating
 * a type detail. It then registers the inspection detail component under "ServiceInspDetail", the
 * same moniker and ID that WBFCreateServiceTypeDetailApplet uses.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFServiceDetailPopApplet.
	/// </summary>
	public class WBFServiceDetailPopApplet : AssetServiceDetailPopApplet
	{
		#region Public Properties
		protected override string m_MON_SERVINSPDETAIL 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionDetail";
			}
		}
		
		protected override string m_APP_SERVINSPDETAILPAGESEL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceDetailPageSelectApplet";
			}
		}

		protected override string m_APP_SERVINSPCREATEDETAIL 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFCreateServiceTypeDetailApplet";
			}
		}

		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()	
		{
			// The base result is returned as is; the component is added even when the base step
			// fails.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionDetail", "ServiceInspDetail");
			return result;
		}
		#endregion

	}
}
