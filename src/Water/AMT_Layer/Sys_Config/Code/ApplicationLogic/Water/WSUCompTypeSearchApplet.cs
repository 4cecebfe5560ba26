namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// The applet that produces search results for a set of Comp Types that are
    /// associated with a Water Storage Unit.
    /// </summary>
    public class WSUCompTypeSearchApplet : AssetCompTypeSearchApplet
    {
        /// <summary>
        /// Gets the MNEMONIC ID for the Comp Type associated with this applet.
        /// </summary>
        protected override string m_MONIKER
        {
            // This moniker, the asset link moniker and the inspection type comp moniker are plain
            // strings in the Welririx.AssetManagement.Water namespace. Nothing checks them when
            // compiling, so renaming a component class means changing the string here by hand.
            get { return "Welririx.AssetManagement.Water.WSUComponentType"; }
        }

        /// <summary>
        /// Gets the BIND ID for the Comp Type associated with this applet.
        /// </summary>
        protected override string m_BIND
        {
            get { return "WSUComponentType"; }
        }

        /// <summary>
        /// Gets the MNEMONIC ID for the asset link component associated with this applet.
        /// </summary>
        protected override string m_MON_ASSETLINK
        {
            get { return "Welririx.AssetManagement.Water.WSULinkComponent"; }
        }

        /// <summary>
        /// Gets the m_ MO n_ insptypecomp.
        /// </summary>
        protected override string m_MON_INSPTYPECOMP
        {
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeComp"; }
        }

        /// <summary>
        /// Gets the m_ COMPTYPE.
        /// </summary>
        protected override string m_COMPTYPE
        {
            // Unlike the other properties, this is a dotted member path rather than a component
            // moniker.
            get { return "ComponentType.Code"; }
        }
    }
}
