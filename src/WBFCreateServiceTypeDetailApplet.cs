/*
 * Specializes the shared create-service-type-detail applet for water backflow. It supplies the
 * moniker of the inspection type detail component and the popup applet name, and registers one
 * more component after the base defaults are set.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFCreateServiceTypeDetailApplet.
	/// </summary>
	public class WBFCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet	
	{
		#region Public Properties
		
		protected override string m_MON_SERVINSPTYPEDETAIL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeDetail";
			}	
		}

		protected override string m_APP_SERVDETAILPOP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceDetailPopApplet";
			}
		}

		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()	
		{
			// The base defaults run first and their result is returned unchanged; the detail
			// component is added under "ServiceInspDetail" even when the base step reports
			// failure.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionDetail", "ServiceInspDetail");
			return result;
		}

		#endregion
	}
}
