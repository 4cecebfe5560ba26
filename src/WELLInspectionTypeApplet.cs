using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Concrete class that uses the WELL Asset Type
    /// </summary>
    public class WELLInspectionTypeApplet : AssetInspectionTypeApplet
	{
        /// <summary>
        /// Accesor method for the current asset type
        /// </summary>
        protected override int m_AssetType
        {
            get
            {
                // The asset type number. WELLLookupServiceInspApplet and
                // WELLServiceInspIndexInfoApplet return the same 40, and all three must agree.
                return 40;
            }
        }

        #region Components References
        /// <summary>
        /// returns the moniker for the Service Inspection Type Observation
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation"; }
        }

        /// <summary>
        /// returns the moniker for the Service Inspection Observation Severity
        /// </summary>
        protected override string m_MON_SERVINSPTYPESEV
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeObSeverity"; }
        }

        /// <summary>
        /// returns the moniker for the Service Inspection Type component
        /// </summary>
        protected override string m_MON_SERVINSPTYPE
        {
            // The same type moniker is registered as ServiceInspType in SetDefaultValues below.
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionType"; }
        }

        /// <summary>
        /// returns the moniker for the Service Inspection Type Index component
        /// </summary>
        protected override string m_MON_SERVINSPTYPENDX
        {
            // The property is spelt NDX here but INDX in the create and update applets. Each
            // spelling must match its own base override.
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionTypeIndex"; }
        }
        #endregion

        #region Applet References

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPINFO
        {
            // By its strings, the INFO slot holds the TypeInfo applet and the TYPEINFO slot below
            // holds the TypeDetail applet. Go by the strings, not by the names.
            get { return "Welririx.AssetManagement.Water.WELLServiceInspTypeInfoApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Detail Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPEINFO
        {
            get { return "Welririx.AssetManagement.Water.WELLServInspTypeDetailApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Index Info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPENDXINFO
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspIndexInfoApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Detail Display Info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPEDETAIL
        {
            // The detail page applet, whose create slot names WELLCreateServiceTypeDetailApplet.
            get { return "Welririx.AssetManagement.Water.WELLServiceTypeDetailPageApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Observation Info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPEOBSINFO
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspTypeObsInfoApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Observation Detail Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPEOBSDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspTypeObsDetailApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Observation Severity Info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPESEVINFO
        {
            get { return "Welririx.AssetManagement.Water.WELLServiceInspTypeObsSevInfoApplet"; }
        }

        /// <summary>
        /// Returns the moniker for the Service Insp. Type Component info. Applet
        /// </summary>
        protected override string m_APP_SERVINSPTYPECOMPINFO
        {
            // The component info applet, which registers the type as InspType.
            get { return "Welririx.AssetManagement.Water.WELLServiceInspCompInfoApplet"; }
        }
        #endregion
   
        #region method SetDefaultValues
        /// <summary>
        ///  this sets the defaults that this applet will use
        /// </summary>
        /// <returns></returns>
        protected override Welririx.Core.Result SetDefaultValues() 
        {
            // Base defaults run first and the base result is returned unchanged.
            Welririx.Core.Result res = base.SetDefaultValues();	
            // These names (ServInspTypeObs, ServInspTypeSev) differ from those the info applets
            // use for the same monikers. Each applet keeps its own names.
            CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeObservation", "ServInspTypeObs");
            CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeObSeverity", "ServInspTypeSev");
            CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionType", "ServiceInspType");
            // The same moniker that WELLCompTypeSearchApplet returns as m_MON_INSPTYPECOMP.
            CompList.Add("Welririx.AssetManagement.Water.WELLServiceInspectionTypeComp", "ServInspTypeComp");
            return res;
        }
        #endregion
    }
}
