using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet to provide Water Backflow Service Inspection Type Detail view
	/// </summary>
	public class WBFServInspTypeDetailApplet : AssetServInspTypeDetailApplet
	{
		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// Registered under "InspType" after the base defaults. WBFServiceInspCompInfoApplet
			// uses the same key for the same type.
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionType", "InspType");
			return result;
		}
		#endregion
	}
}
