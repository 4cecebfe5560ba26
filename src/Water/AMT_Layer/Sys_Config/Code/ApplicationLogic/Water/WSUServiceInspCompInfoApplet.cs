namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Core.Utilities.Logging;
using Welririx.Exceptions;

    /// <summary>
    /// Water Storage Unit subtype of the inspection comp info applet.
    /// </summary>
    public class WSUServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ servtypes.
        /// </summary>
        protected override string m_MON_SERVTYPES 
        { 
            // Despite the plural name, this returns the single type moniker and not a collection
            // moniker.
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionType"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Registers the type under InspType, as the type info and type detail applets do.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionType", "InspType");            
            
            return result;
        }
    }
}
