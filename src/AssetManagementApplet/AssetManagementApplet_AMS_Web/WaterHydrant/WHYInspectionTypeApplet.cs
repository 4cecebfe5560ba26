/*
 * Configures the shared inspection-type maintenance applet for hydrants. It supplies the numeric
 * asset type and the monikers of the observation, severity, type and index classes. It also names
 * the hydrant applets opened for type info, detail, index info, detail page, observation info and
 * detail, severity info and component info, all defined in this namespace. SetDefaultValues then
 * adds four hydrant type-level components under the names the page binds. The sibling applets
 * register their own components, so each must keep the moniker strings used here.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
	public class WHYInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
	{
        //Define variables

        protected override int m_AssetType
        {
            get
            {
                // The same literal is returned by WHYLookupServiceInspApplet and
                // WHYServiceInspIndexInfoApplet, so all three must agree.
                return 12;
            }
        }

        protected override string m_MON_SERVINSPTYPEOBS
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation";
            }
        }

        protected override string m_MON_SERVINSPTYPESEV
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity";
            }
        }

        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionType";
            }
        }

        protected override string m_MON_SERVINSPTYPENDX
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeIndex";
            }
        }

		protected override string m_APP_SERVINSPINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspTypeInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServInspTypeDetailApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPENDXINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspIndexInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEDETAIL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceTypeDetailPageApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEOBSINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspTypeObsInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEOBSDETAIL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspTypeObsDetailApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPESEVINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspTypeObsSevInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPECOMPINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WHYServiceInspCompInfoApplet";
			}
		}

		/// <summary>
		/// Base defaults run first; the four entries follow and the base result is returned
		/// unchanged.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
          
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation", "ServInspTypeObs");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity", "ServInspTypeSev");
            // Uses the ServiceInspType name also registered by the create and update inspection
            // applets.
            base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType", "ServiceInspType");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionTypeComp", "ServInspTypeComp");

			return result;
		}
    }
}
