namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Exceptions;
using Welririx.AssetManagement;
using Welririx.Core.Security;

    /// <summary>
    /// Water Storage Unit subtype of the inspection index info applet.
    /// </summary>
    public class WSUServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
    {
        /// <summary>
        /// Gets the asset type.
        /// </summary>
        protected override int m_AssetType
        {
            // Must equal the asset type returned by WSUInspectionTypeApplet and
            // WSULookupServiceInspApplet.
            get { return 67;}
        }
        
        /// <summary>
        /// Gets the m_ MO n_ SERVIN spndx.
        /// </summary>
        protected override string m_MON_SERVINSPNDX 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeIndex"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Registers the index collection under InspIndexes, not the single index component
            // named by m_MON_SERVINSPNDX.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeIndexCollection", "InspIndexes");
            
            return result;
        }
    }
}
