/*
 * Configures the generic inspection-type applet for water pump stations. The overridden properties
 * return the asset type value 78 and the namespace-qualified names of the pump-station inspection
 * type, observation, severity and index objects. They also name the info and detail applets for
 * each of these, several of which are defined alongside this class. SetDefaultValues runs the base
 * defaults first and then registers four components under fixed keys.
 */
using Welririx.AssetManagement;
using Welririx.AssetManagement.Batch;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Behavior;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.Search;
using Welririx.Core.Business;
using Welririx.AccessGroup;
using Welririx.Common;

namespace Welririx.AssetManagement.Water
{
    public class WPSInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
    {
        #region Protected Properties

        protected override int m_AssetType
        {
            get
            {
                // The same value is returned by WPSServiceInspIndexInfoApplet and passed by the
                // pump station info viewer to its base InitialLoad.
                return 78;
            }
        }
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation"; }
        }

        protected override string m_MON_SERVINSPTYPESEV
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity"; }
        }

        protected override string m_MON_SERVINSPTYPE
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionType"; }
        }

        protected override string m_MON_SERVINSPTYPENDX
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionTypeIndex"; }
        }

        protected override string m_APP_SERVINSPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspTypeInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServInspTypeDetailApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPENDXINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspIndexInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceTypeDetailPageApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspTypeObsInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspTypeObsDetailApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPESEVINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspTypeObsSevInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPECOMPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WPSServiceInspCompInfoApplet";
            }
        }
        #endregion Protected Properties

        #region Protected Methods

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            // CompList keys are plain strings matched by text, so renaming one means renaming
            // every lookup of it. WPSServiceInspectionTypeComp is the only component registered
            // here that no property above names.
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObservation", "ServInspTypeObs");
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeObSeverity", "ServInspTypeSev");
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "ServiceInspType");
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeComp", "ServInspTypeComp");
            return result;
        }

    #endregion Protected Methods
  }
}
