/*
 * Configures the shared create-inspection applet for water mains. The overrides return page paths,
 * display strings, an access-group path, fully qualified component type names, and the helper
 * applets it opens, such as the observation, severity and component-type searches.
 * SetDefaultValues then adds the water-main components to the inherited CompList under the names
 * they are bound by.
 */
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Common.Data;
using Welririx.UI.Web;
using Welririx.Utility;
using Welririx.Property;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	public class WMNCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		protected override string m_PAGE_CREATESERVINSP
		{
			// Rooted at PagePath so the URL follows the application base. The bare file name is
			// given separately by the next override.
			get {return PagePath + "/WaterMain/WMNCreateServiceInspection.aspx";}
		}
		protected override string m_PAGE_CREATESERVINSPNAME
		{
			get { return "WMNCreateServiceInspection.aspx"; }
		}
	
		protected override string m_ASSETNAME
		{
			get {return "Water Main";}
		}
		protected override string m_ASSETTYPE
		{
			get {return "watermain";}
		}
		protected override string m_InspTypeAccessGroupPath
		{
			// Ends with a slash. It is the same string as m_InspTypeAccessGroupPath in
			// WMNUpdateServiceInspApplet, so changing only one makes create and update use
			// different access-group paths.
			get {return "Asset Management/Water/Main/Inspections/";}
		}
        protected override string m_MON_SERVINSPTYPE
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionType";}
        }
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeDetail";}
        }
        protected override string m_MON_SERVINSP
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspection";}
        }
        protected override string m_MON_INDXHIST
        {
            get {return "Welririx.AssetManagement.Water.WMNIndexHistory";}
        }
        protected override string m_MON_SERVINSPTYPEINDX
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeIndex";}
        }
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObservation";}
        }
        protected override string m_MON_SERVINSPTYPESEV
        {
            get { return "Welririx.AssetManagement.Water.WMNServiceInspectionTypeObSeverity"; }
        }
        protected override string m_MON_SERVINSPOBS
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceInspectionObservation";}
        }
        protected override string m_MON_SAMPLEUNIT
        {
            get { return "Welririx.AssetManagement.Water.WMNInspectionSampleUnit"; }
        }
		
        /// <summary>
        /// Names the applet that views an inspection. The string equals the fully qualified name of
        /// WMNUpdateServiceInspApplet, so renaming that class breaks this link silently.
        /// </summary>
        protected override string m_APP_INFOVIEWER
        {
            get {return "Welririx.AssetManagement.Water.WMNUpdateServiceInspApplet";}
        }
        protected override string m_APP_INFOBUTTON
        {
            get {return "Welririx.AssetManagement.Water.WMNOpenInstructionApplet";}
        }
        protected override string m_APP_SEVERSEARCH
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceObsSeveritySearchApplet";}
        }
        protected override string m_APP_OBSSEARCH
        {
            get {return "Welririx.AssetManagement.Water.WMNServiceObsSearchApplet";}
        }
        protected override string m_APP_COMPTYPESEARCH
        {
            get {return "Welririx.AssetManagement.Water.WMNCompTypeSearchApplet";}
        }

		protected override Result SetDefaultValues()
		{
			// The base defaults run first, and their Result is returned unchanged. The entries
			// below are added whether or not the base call succeeded.
			Result Res = base.SetDefaultValues();
            CompList.Add(m_MON_SERVINSP, "ServiceInsp");
            // Appending "Collection" to a moniker names its collection type. For example, the
            // index-history moniker becomes
            // "Welririx.AssetManagement.Water.WMNIndexHistoryCollection", which is bound as
            // IndexHistories.
            CompList.Add(m_MON_INDXHIST + "Collection", "IndexHistories");
            CompList.Add(m_MON_SERVINSPTYPE, "ServiceInspType");
            // Observations are registered twice: once as a collection under a plural name, and
            // once as a single component under a singular name.
            CompList.Add(m_MON_SERVINSPOBS + "Collection", "ServiceInspObservations");
            CompList.Add(m_MON_SERVINSPOBS, "ServiceInspObservation");
			return Res;
		}
	}
}
