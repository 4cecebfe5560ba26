namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Core.Utilities.Logging;
using Welririx.Exceptions;

    /// <summary>
    /// Water Storage Unit subtype of the observation type detail applet.
    /// </summary>
    public class WSUServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
    {
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // The observation is registered under InspTypeObs, a key used only in this applet.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeObservation", "InspTypeObs");
            
            return result;
        }
    }
}
