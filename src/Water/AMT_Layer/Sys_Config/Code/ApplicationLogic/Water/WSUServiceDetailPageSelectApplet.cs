namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.AssetManagement;
using Welririx.Core;

    /// <summary>
    /// Water Storage Unit subtype of the detail page select applet. It supplies the moniker and
    /// bind ID of the detail component.
    /// </summary>
    public class WSUServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
    {
        /// <summary>
        /// Gets the MNEMONIC ID for the Comp Type associated with this applet.
        /// </summary>
        protected override string m_MONIKER
        {
            get
            {
                // The moniker and m_BIND must name the same component. The bind ID is the last
                // segment of this moniker.
                return "Welririx.AssetManagement.Water.WSUServiceInspectionDetail";
            }
        }

        /// <summary>
        /// Gets the BIND ID for the Comp Type associated with this applet.
        /// </summary>
        protected override string m_BIND
        {
            get
            {
                return "WSUServiceInspectionDetail";
            }
        }
    }
}
