using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet to provide Water Backflow Service Inspection Type Observation Detail Page Selection functionality
	/// </summary>
	public class WBFServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
	{
		#region Protected Properties
		protected override string m_MONIKER 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionDetail";
			}
		}

		/// <summary>
		/// The bind name is the last segment of m_MONIKER. For example,
		/// "...Water.WBFServiceInspectionDetail" becomes "WBFServiceInspectionDetail".
		/// </summary>
		protected override string m_BIND
		{
			get
			{
				return "WBFServiceInspectionDetail";
			}
		}
		#endregion
	}
}
