/*
 * Adapts the shared inspection-type applet to water miscellaneous assets. The base
 * AssetInspectionTypeApplet does the work, and this class supplies only water-specific values: the
 * asset type, the monikers used to create service-inspection-type components, and the names of the
 * applets the base opens. SetDefaultValues runs the base defaults first and then registers four
 * inspection-type components in CompList under short IDs.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Error;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web;
using Welririx.Collections;

namespace Welririx.AssetManagement.Water
{
  public class WMSInspectionTypeApplet : AssetInspectionTypeApplet
    {
        /// <summary>
        /// m_AssetType  ( Water Main = 70,Water Valve= 71,Water Fitting =72, Service Line = 73,
        ///     Water Meter = 74,Water Miscellaneous = 75)
        /// </summary>

      protected override int m_AssetType
      {
          // The base reads this to choose which asset type's inspection types it handles; the cast
          // yields the enum's underlying integer.
          get { return (int)AssetType.WaterMiscellaneous; }
      }


        /// <summary>
        /// The m_MON_ values are full component type names for the observation, severity, type and
        /// index components, while the m_APP_ values below name applet types.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation";
            }
        }

        protected override string m_MON_SERVINSPTYPESEV
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity";
            }
        }

        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspectionType";
            }
        }

        protected override string m_MON_SERVINSPTYPENDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeIndex";
            }
        }

        /// <summary>
        /// The applet names all follow the same WMS prefix pattern, so a renamed water applet class
        /// must be renamed here as well.
        /// </summary>
        protected override string m_APP_SERVINSPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspTypeInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServInspTypeDetailApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPENDXINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspIndexInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceTypeDetailPageApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspTypeObsInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPEOBSDETAIL
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspTypeObsDetailApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPESEVINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspTypeObsSevInfoApplet";
            }
        }

        protected override string m_APP_SERVINSPTYPECOMPINFO
        {
            get
            {
                return "Welririx.AssetManagement.Water.WMSServiceInspCompInfoApplet";
            }
        }

        /// <summary>
        /// The base call comes first so its own registrations are in place. The returned result is
        /// the base's alone, because the Add calls do not change it.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            // The first three monikers repeat the observation, severity and type properties above.
            // The component moniker added last has no matching property in this class, and the
            // index moniker is not registered here.
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation", "ServInspTypeObs");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity", "ServInspTypeSev");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "ServiceInspType");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionTypeComp", "ServInspTypeComp");
            return result;
        }

    }// End of WMSInspectionTypeApplet Applet
}
