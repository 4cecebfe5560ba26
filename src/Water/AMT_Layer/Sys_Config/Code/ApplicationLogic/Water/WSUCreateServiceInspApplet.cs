namespace Welririx.AssetManagement.Water { 
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// A subtype of the Asset Management Create Service Inspection Applet that allows a Water 
    /// Storage Unit Service Inspection to be created.
    /// </summary>
    public class WSUCreateServiceInspApplet : AssetCreateServiceInspApplet
    {
        /// <summary>
        /// Gets the m_ PAG e_ CREATESERVINSP.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSP 
        { 
            // The path is built on PagePath, so the page is looked up in the WaterStorageUnit
            // folder under whatever PagePath holds. m_PAGE_CREATESERVINSPNAME must keep the same
            // file name as this path.
            get { return PagePath + "/WaterStorageUnit/WSUCreateServiceInspection.aspx"; } 
        }

        /// <summary>
        /// Gets the m_ PAG e_ CREATESERVINS pname.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSPNAME 
        { 
            get { return "WSUCreateServiceInspection.aspx"; } 
        }

        /// <summary>
        /// Gets the asset name.
        /// </summary>
        protected override string m_ASSETNAME
        {
            // This is a display name with spaces and capitals, while m_ASSETTYPE is a lower-case
            // single word. The two values are not interchangeable.
            get { return "Water Storage Unit" ; }
        }

        /// <summary>
        /// Gets the type of the asset.
        /// </summary>
        protected override string m_ASSETTYPE
        {
            get { return "waterstorageunit"; }
        }

        /// <summary>
        /// Gets the m_ inspection type access group path.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath 
        { 
            // The path ends with a slash. The same string is returned by
            // WSUUpdateServiceInspApplet and WSUServiceInspTypeInfoApplet, so a change here should
            // be made in all three.
            get { return "Asset Management/Water/Storage Unit/Inspections/"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type.
        /// </summary>
        protected override string m_MON_SERVINSPTYPE 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionType"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type detail.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEDETAIL 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeDetail"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp.
        /// </summary>
        protected override string m_MON_SERVINSP 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspection"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ INDX hist.
        /// </summary>
        protected override string m_MON_INDXHIST 
        { 
            get { return "Welririx.AssetManagement.Water.WSUIndexHistory"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type index.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEINDX 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeIndex"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type obs.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type sev.
        /// </summary>
        protected override string m_MON_SERVINSPTYPESEV 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SERVIN spobs.
        /// </summary>
        protected override string m_MON_SERVINSPOBS 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionObservation"; } 
        }

        /// <summary>
        /// Gets the m_ MO n_ SAMPLEUNIT.
        /// </summary>
        protected override string m_MON_SAMPLEUNIT 
        { 
            get { return "Welririx.AssetManagement.Water.WSUInspectionSampleUnit"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ infoviewer.
        /// </summary>
        protected override string m_APP_INFOVIEWER 
        { 
            // The applet monikers below name WSU subclasses in this namespace. Each string must
            // match a class name exactly, because nothing checks it when compiling.
            get { return "Welririx.AssetManagement.Water.WSUUpdateServiceInspApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ infobutton.
        /// </summary>
        protected override string m_APP_INFOBUTTON 
        { 
            get { return "Welririx.AssetManagement.Water.WSUOpenInstructionApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ seversearch.
        /// </summary>
        protected override string m_APP_SEVERSEARCH 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceObsSeveritySearchApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ obssearch.
        /// </summary>
        protected override string m_APP_OBSSEARCH 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceObsSearchApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ comptypesearch.
        /// </summary>
        protected override string m_APP_COMPTYPESEARCH 
        { 
            get { return "Welririx.AssetManagement.Water.WSUCompTypeSearchApplet"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            // Base defaults are set first, so the entries below are added after whatever the base
            // puts into CompList.
            Result result = base.SetDefaultValues();

            // Each entry pairs a component moniker with the key it is registered under. The first
            // three pairs are the same as in WSUUpdateServiceInspApplet, so keep both lists in
            // step when renaming.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspection", "ServiceInsp");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUIndexHistoryCollection", "IndexHistories");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionType", "ServiceInspType");
            // Both the observation collection and the single observation are registered, under a
            // plural and a singular key.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionObservationCollection", "ServiceInspObservations");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionObservation", "ServiceInspObservation");

            // The base result is returned unchanged. The Add calls above run even when the base
            // reported a failure.
            return result;
        }
    }
}
