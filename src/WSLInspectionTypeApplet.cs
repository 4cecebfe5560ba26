/*
 * Configures the shared inspection-type maintenance applet for water service lines. It supplies an
 * integer asset type, the monikers of the water inspection type and of its index, observation and
 * severity definitions, and the names of eight water applets that show and edit the parts of an
 * inspection type. SetDefaultValues runs the base set-up and then registers four inspection-type
 * components under short keys.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
    {
        //*************************************************************************
        //Property: m_AssetType
        //*************************************************************************	
        protected override int m_AssetType
        {
            // Fixed value 45, the same number that WSLLookupServiceInspApplet and
            // WSLServiceInspIndexInfoApplet return for their asset type.
            get { return 45; }
        }

        protected override string m_MON_SERVINSPTYPEOBS
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation";
            }
        }
        protected override string m_MON_SERVINSPTYPESEV
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity";
            }
        }
        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionType";
            }
        }
        /// <summary>
        /// This property is spelled NDX, while WSLCreateServiceInspApplet and
        /// WSLUpdateServiceInspApplet use INDX for the same moniker; each overrides the name that
        /// its own base class declares.
        /// </summary>
        protected override string m_MON_SERVINSPTYPENDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeIndex";
            }
        }
        /// <summary>
        /// Each of the eight applets named below is a class in this namespace that derives from the
        /// matching Asset-prefixed shared applet.
        /// </summary>
        protected override string m_APP_SERVINSPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspTypeInfoApplet";
            }
        }

        /// <summary>
        /// m_APP_SERVINSPTYPEINFO names WSLServInspTypeDetailApplet, while m_APP_SERVINSPTYPEDETAIL
        /// names WSLServiceTypeDetailPageApplet, so the property names do not mirror the class
        /// names.
        /// </summary>
        protected override string m_APP_SERVINSPTYPEINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServInspTypeDetailApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPENDXINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspIndexInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceTypeDetailPageApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspTypeObsInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspTypeObsDetailApplet";
            }
        }
        protected override string m_APP_SERVINSPTYPESEVINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspTypeObsSevInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPECOMPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WSLServiceInspCompInfoApplet";
            }
        }
        /// <summary>
        /// The base set-up runs first and its result is returned; the four Adds run regardless. The
        /// inspection type is registered as ServiceInspType here and in the create and update
        /// applets, but as InspType in the info, comp-info and type-detail applets.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation", "ServInspTypeObs");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity", "ServInspTypeSev");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "ServiceInspType");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionTypeComp", "ServInspTypeComp");

            return res;

        }
    }
}
