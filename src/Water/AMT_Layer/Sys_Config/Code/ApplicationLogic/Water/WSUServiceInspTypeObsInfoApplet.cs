namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Core.Utilities.Logging;
using Welririx.Exceptions;
using Welririx.Core.Security;

    public class WSUServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type obs.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBS 
        { 
            // Same observation moniker as WSUInspectionTypeApplet and WSUServiceObsSearchApplet.
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ servdetailpop.
        /// </summary>
        protected override string m_APP_SERVDETAILPOP 
        { 
            // Opens the observation detail popup, not WSUServiceDetailPopApplet.
            get { return "Welririx.AssetManagement.Water.WSUServiceObsDetailPopApplet"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // The keys come from the inherited m_CL_SERVINSPTYPEOBS and m_CL_OBSERVATION, so they
            // follow the base class, unlike the literal keys used elsewhere.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation", m_CL_OBSERVATION);
            
            return result;
        }
    }
}
