namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Exceptions;

    /// <summary>
    /// Water Storage Unit subtype of the observation severity info applet.
    /// </summary>
    public class WSUServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp type obs sev.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEOBSEV 
        { 
            // This property is named m_MON_SERVINSPTYPEOBSEV, with a single S before EV. The
            // moniker keeps the ObSeverity spelling.
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverity"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Registers the severity collection, not the single severity component, under
            // ObsSeverity.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObSeverityCollection", "ObsSeverity");
            
            return result;
        }
    }
}
