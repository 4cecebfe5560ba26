namespace Welririx.AssetManagement.Water { 
    using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;

    /// <summary>
    /// A UI applet that controls how the WSUInspectionType user control behaves.
    /// </summary>
    public class WSUInspectionTypeApplet : AssetInspectionTypeApplet
    {
        /// <summary>
        /// Gets asset type.
        /// </summary>
        protected override int m_AssetType
        {
            // WSULookupServiceInspApplet and WSUServiceInspIndexInfoApplet return the same value.
            // All three must agree to refer to the same asset type.
            get { return 67; }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Observation component associated with this object.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Observation Severity component associated with this object.
        /// </summary>
        protected override string m_MON_SERVINSPTYPESEV
        {
            get
            {
                // The moniker is spelled ObSeverity, matching the other WSU applets.
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type component associated with this object.
        /// </summary>
        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspectionType";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Index component associated with this object.
        /// </summary>
        protected override string m_MON_SERVINSPTYPENDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeIndex";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPINFO
        {
            get
            {
                // Returns the type info applet. The similarly named m_APP_SERVINSPTYPEINFO below
                // returns a different applet.
                return "Welririx.AssetManagement.Water.WSUServiceInspTypeInfoApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPEINFO
        {
            get
            {
                // Returns the type detail applet WSUServInspTypeDetailApplet, spelled with Serv
                // rather than Service, and not an info applet.
                return "Welririx.AssetManagement.Water.WSUServInspTypeDetailApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Index Type Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPENDXINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspIndexInfoApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Detail Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPEDETAIL
        {
            get
            {
                // Points at the detail page applet, which names WSUCreateServiceTypeDetailApplet
                // as its create applet.
                return "Welririx.AssetManagement.Water.WSUServiceTypeDetailPageApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Obs Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPEOBSINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspTypeObsInfoApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Obs Detail Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPEOBSDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspTypeObsDetailApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type OBS Sev Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPESEVINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspTypeObsSevInfoApplet";
            }
        }

        /// <summary>
        /// Gets the mnemonic ID for the Service Inspection Type Comp Info Applet.
        /// </summary>
        protected override string m_APP_SERVINSPTYPECOMPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSUServiceInspCompInfoApplet";
            }
        }

        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults are set first, and the WSU entries are added after them.
            Result result = base.SetDefaultValues();

            // The observation, severity and comp entries use short ServInspType keys. The type
            // itself keeps ServiceInspType, the key the create and update applets use.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation", "ServInspTypeObs");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity", "ServInspTypeSev");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionType", "ServiceInspType");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeComp", "ServInspTypeComp");

            // The base result is returned, and the Add calls run regardless of it.
            return result;
        }
    }
}
