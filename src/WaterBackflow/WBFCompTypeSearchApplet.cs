/*
 * Configures the inherited component-type search for water backflow entities. Every member is a
 * string property override, so the search behaviour comes from AssetCompTypeSearchApplet. This
 * class only fixes the monikers and the binding name that search works with.
 */
namespace Welririx.AssetManagement.Water
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Data;
	using Welririx.Core.Exceptions;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Implements an applet for search through entity <b>WBFComponentType</b>.
	/// </summary>
	public class WBFCompTypeSearchApplet: AssetCompTypeSearchApplet
	{
		protected override string m_MONIKER { get { return @"Welririx.AssetManagement.Water.WBFComponentType"; } }
		protected override string m_BIND { get { return @"WBFComponentType"; } }
		protected override string m_MON_ASSETLINK { get { return @"Welririx.AssetManagement.Water.WBFLinkComponent"; } }
		protected override string m_MON_INSPTYPECOMP { get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeComp"; } }
		/// <summary>
		/// Unlike the other overrides, this one is a dotted property path through the entity, not a
		/// fully qualified moniker.
		/// </summary>
		protected override string m_COMPTYPE { get { return @"ComponentType.Code"; } }
		
	}
}
