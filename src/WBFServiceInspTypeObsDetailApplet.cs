using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet to provide Water Backflow Service Inspection Type Observation Detail view
	/// </summary>
	public class WBFServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
	{
		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// Registered under "InspTypeObs". WBFInspectionTypeApplet adds the same type under
			// "ServInspTypeObs".
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation", "InspTypeObs");
			return result;
		}
		#endregion
	}
}
