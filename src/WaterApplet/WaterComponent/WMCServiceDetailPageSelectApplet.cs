/*
 * Configures the base detail-page selection applet for water meter component inspection details by
 * supplying the detail component moniker and its binding name; all behaviour comes from the base
 * class.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.AssetManagement;
	
	/// <summary>
	/// Summary description for WMCServiceDetailPageSelectApplet.
	/// </summary>
	public class WMCServiceDetailPageSelectApplet: AssetServiceDetailPageSelectApplet
	{
		protected override string m_MONIKER 				{get{return "Welririx.AssetManagement.Water.WMCServiceInspectionDetail";}}						
		protected override string m_BIND					{get{return"WMCServiceInspectionDetail";}}	
	}
}
