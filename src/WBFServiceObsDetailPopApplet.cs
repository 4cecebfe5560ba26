/*
 * Configures the shared observation detail popup for water backflow. It names the inspection
 * observation component and reuses the page-select and create-detail applets that
 * WBFServiceDetailPopApplet also names; unlike that class it adds nothing to the component list.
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
	/// Summary description for WBFServiceObsDetailPopApplet.
	/// </summary>
	public class WBFServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
	{
		#region Protected Properties
		protected override string m_MON_SERVINSPOBS 
		{
			get
			{
				// This moniker is the inspection observation, distinct from the
				// WBFServiceInspectionTypeObservation used by the type-level applets.
				return "Welririx.AssetManagement.Water.WBFServiceInspectionObservation";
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
	}
}
