/*
 * Configures the shared create-service-inspection applet for water service lines. Each override
 * returns a fixed string: a page location, display and type names, an access-group path, monikers
 * of the water inspection data types, and the names of the other water applets this screen opens.
 * Those applets cover info viewing, instructions, observation and severity search, and
 * component-type search. SetDefaultValues first runs the base set-up and then registers five water
 * components under short keys.
 */
using Welririx.Core;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    public class WSLCreateServiceInspApplet : Welririx.AssetManagement.AssetCreateServiceInspApplet
    {
        /// <summary>
        /// Full page location built from the inherited PagePath. The file name at its end is the
        /// same value that m_PAGE_CREATESERVINSPNAME returns, so change both together.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSP
        {
            get { return PagePath + "/WaterServiceLine/WSLCreateServiceInspection.aspx"; }
        }
        protected override string m_PAGE_CREATESERVINSPNAME
        {
            get { return "WSLCreateServiceInspection.aspx"; }
        }
        /// <summary>
        /// Human-readable asset name; m_ASSETTYPE below returns the same words in lower case with
        /// the spaces removed.
        /// </summary>
        protected override string m_ASSETNAME
        {
            get { return "Water Service Line"; }
        }
        protected override string m_ASSETTYPE
        {
            get { return "waterserviceline"; }
        }
        /// <summary>
        /// WSLUpdateServiceInspApplet and WSLServiceInspTypeInfoApplet return this same path
        /// string, trailing slash included.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath
        {
            get { return "Asset Management/Water/Service Line/Inspections/"; }
        }
        protected override string m_MON_SERVINSPTYPE
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionType"; }
        }
        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeDetail"; }
        }
        protected override string m_MON_SERVINSP
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspection"; }
        }
        protected override string m_MON_INDXHIST
        {
            get { return "Welririx.AssetManagement.Water.WSLIndexHistory"; }
        }
        protected override string m_MON_SERVINSPTYPEINDX
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeIndex"; }
        }
        protected override string m_MON_SERVINSPTYPEOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObservation"; }
        }
        protected override string m_MON_SERVINSPTYPESEV
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionTypeObSeverity"; }
        }
        protected override string m_MON_SERVINSPOBS
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceInspectionObservation"; }
        }
        protected override string m_MON_SAMPLEUNIT
        {
            get { return "Welririx.AssetManagement.Water.WSLInspectionSampleUnit"; }
        }
        /// <summary>
        /// Names WSLUpdateServiceInspApplet, the applet whose page is the WSLUpdateServiceInsp
        /// control, as the info viewer.
        /// </summary>
        protected override string m_APP_INFOVIEWER
        {
            get { return "Welririx.AssetManagement.Water.WSLUpdateServiceInspApplet"; }
        }
        protected override string m_APP_INFOBUTTON
        {
            get { return "Welririx.AssetManagement.Water.WSLOpenInstructionApplet"; }
        }
        /// <summary>
        /// These three search applet names match the ones WSLCreateServiceInspObsApplet returns for
        /// the same properties.
        /// </summary>
        protected override string m_APP_SEVERSEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceObsSeveritySearchApplet"; }
        }
        protected override string m_APP_OBSSEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLServiceObsSearchApplet"; }
        }
        protected override string m_APP_COMPTYPESEARCH
        {
            get { return "Welririx.AssetManagement.Water.WSLCompTypeSearchApplet"; }
        }

        /// <summary>
        /// Runs the base set-up first and returns its result unchanged. The five registrations
        /// below run even when that result is a failure, so the component list is filled either
        /// way.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            // Each Add pairs a component moniker with the key it is held under. Single types and
            // their Collection forms get separate entries, for example WSLIndexHistoryCollection
            // under IndexHistories.
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WSLIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionType", "ServiceInspType");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionObservationCollection", "ServiceInspObservations");
            CompList.Add("Welririx.AssetManagement.Water.WSLServiceInspectionObservation", "ServiceInspObservation");

            return res;

        }

    }
}
