namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Exceptions;

    /// <summary>
    /// Water Storage Unit subtype of the observation detail popup. It supplies monikers only and
    /// adds no CompList entries.
    /// </summary>
    public class WSUServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ SERVIN spobs.
        /// </summary>
        protected override string m_MON_SERVINSPOBS 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionObservation"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ servinspdetailpagesel.
        /// </summary>
        protected override string m_APP_SERVINSPDETAILPAGESEL 
        {
            // Same page select and create detail applets as WSUServiceDetailPopApplet.
            get { return "Welririx.AssetManagement.Water.WSUServiceDetailPageSelectApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ servinspcreatedetail.
        /// </summary>
        protected override string m_APP_SERVINSPCREATEDETAIL 
        {
            get { return "Welririx.AssetManagement.Water.WSUCreateServiceTypeDetailApplet"; } 
        }
    }
}
