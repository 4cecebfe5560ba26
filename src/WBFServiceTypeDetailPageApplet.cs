/*
 * Configures the shared service type detail page applet for water backflow. It names
 * WBFCreateServiceTypeDetailApplet as the applet that creates a detail, and adds the type detail
 * collection under "DetailLinks" after the base defaults.
 */
using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Water Backflow specific Service Type Detail Page Applet
	/// </summary>
	public class WBFServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
	{
		#region Protected Properties
		protected override string m_APP_CREATESERVDETAIL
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
			// The collection is added even if the base defaults fail; the base result is returned.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeDetailCollection", "DetailLinks");			
			return result;
		}
		#endregion
	}
}
