/*
 * Specialises the shared create-service-inspection applet for water miscellaneous assets. Its
 * overridden properties hand the base class a page path and page name, asset labels, an access
 * group path, and fully qualified type names of the WMS components and applets it works with.
 * SetDefaultValues lets the base defaults run first, then adds five WMS entries to CompList and
 * returns the base result unchanged. The class adds no other logic of its own.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.UI.Web;
using Welririx.Core.UI.Web.Controls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using System.Web.UI;
using Welririx.UI;
using Welririx.UI.Web.Security;
using Welririx.AssetManagement.Operations;

namespace Welririx.AssetManagement.Water
{
    public class WMSCreateServiceInspApplet : AssetCreateServiceInspApplet
    {
    
        /// <summary>
        /// The create page is given as a full path under PagePath, while the next property names
        /// the same page by its bare file name only.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSP { get { return PagePath + "/WaterMiscellaneous/WMSCreateServiceInspection.aspx"; } }
        protected override string m_PAGE_CREATESERVINSPNAME { get { return "WMSCreateServiceInspection.aspx"; } }
        protected override string m_ASSETNAME { get { return "Water Miscellaneous"; } }
        protected override string m_ASSETTYPE { get { return "watermiscellaneous"; } }
        /// <summary>
        /// The two literals join to Asset Management/Water/Miscellaneous/Inspections/, ending in a
        /// slash.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath { get { return "Asset Management/" + "Water/Miscellaneous/Inspections/"; } }
        /// <summary>
        /// The m_MON_ properties return type names as plain strings, so the compiler does not check
        /// them against the real WMS types.
        /// </summary>
        protected override string m_MON_SERVINSPTYPE { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionType"; } }
        protected override string m_MON_SERVINSPTYPEDETAIL { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeDetail"; } }
        protected override string m_MON_SERVINSP { get { return "Welririx.AssetManagement.Water.WMSServiceInspection"; } }
        protected override string m_MON_INDXHIST { get { return "Welririx.AssetManagement.Water.WMSIndexHistory"; } }
        protected override string m_MON_SERVINSPTYPEINDX { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeIndex"; } }
        protected override string m_MON_SERVINSPTYPEOBS { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObservation"; } }
        protected override string m_MON_SERVINSPTYPESEV { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionTypeObSeverity"; } }
        protected override string m_MON_SERVINSPOBS { get { return "Welririx.AssetManagement.Water.WMSServiceInspectionObservation"; } }
        protected override string m_MON_SAMPLEUNIT { get { return "Welririx.AssetManagement.Water.WMSInspectionSampleUnit"; } }
        /// <summary>
        /// The m_APP_ properties name the applets this one opens, in the same string form.
        /// </summary>
        protected override string m_APP_INFOVIEWER { get { return "Welririx.AssetManagement.Water.WMSUpdateServiceInspApplet"; } }
        protected override string m_APP_INFOBUTTON { get { return "Welririx.AssetManagement.Water.WMSOpenInstructionApplet"; } }
        protected override string m_APP_SEVERSEARCH { get { return "Welririx.AssetManagement.Water.WMSServiceObsSeveritySearchApplet"; } }
        protected override string m_APP_OBSSEARCH { get { return "Welririx.AssetManagement.Water.WMSServiceObsSearchApplet"; } }
        protected override string m_APP_COMPTYPESEARCH { get { return "Welririx.AssetManagement.Water.WMSCompTypeSearchApplet"; } }

        protected override Result SetDefaultValues()
        {
            // The CompList.Add calls below do not touch this Result, so the caller gets whatever
            // the base defaults returned.
            Result result = base.SetDefaultValues();

            // ServiceInsp, IndexHistories and ServiceInspType are the same three names the update
            // applet adds.
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WMSIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionType", "ServiceInspType");

            // The observation collection and single observation are added here only, not in the
            // update applet.
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionObservationCollection", "ServiceInspObservations");
            CompList.Add("Welririx.AssetManagement.Water.WMSServiceInspectionObservation", "ServiceInspObservation");
            return result;
        }
    }
}
