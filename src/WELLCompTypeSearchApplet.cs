using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Navigator;
using Welririx.UI.Web.Hierarchy;
using Welririx.Core.Messages;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Component Type Search Applet for WELL.
	/// </summary>
	public class WELLCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		/// <summary>
		/// Moniker
		/// </summary>
		protected override string m_MONIKER
		{
			// The namespace-qualified form of the name that m_BIND below gives unqualified; keep
			// the two naming the same component.
			get { return "Welririx.AssetManagement.Water.WELLComponentType"; }
		}

		/// <summary>
		/// Bind
		/// </summary>
		protected override string m_BIND
		{
			// Short bind name, with no namespace.
			get { return "WELLComponentType"; }
		}

		/// <summary>
		/// Moniker
		/// </summary>
		protected override string m_MON_ASSETLINK
		{
			get { return "Welririx.AssetManagement.Water.WELLLinkComponent"; }
		}

		/// <summary>
		/// Moniker
		/// </summary>
		protected override string m_MON_INSPTYPECOMP
		{
			get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeComp"; }
		}

		/// <summary>
		/// Comp type bind
		/// </summary>
		protected override string m_COMPTYPE
		{
			// A dotted path into the ComponentType code, not a moniker like the other members.
			get { return "ComponentType.Code"; }
		}
	}
}
