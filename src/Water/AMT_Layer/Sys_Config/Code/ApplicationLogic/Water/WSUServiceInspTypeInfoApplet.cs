namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Exceptions;
using Welririx.Core.Security;

    /// <summary>
    /// Water Storage Unit subtype of the inspection type info applet, with its own access group
    /// settings.
    /// </summary>
    public class WSUServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
    {
        /// <summary>
        /// Gets the m_ inspection type parent access group key.
        /// </summary>
        protected override int m_InspTypeParentAccessGroupKey 
        { 
            // A fixed key. Nothing here derives it from m_InspTypeAccessGroupPath, so changing one
            // does not change the other.
            get { return 4069; } 
        }

        /// <summary>
        /// Gets the m_ inspection type access group path.
        /// </summary>
        protected override string m_InspTypeAccessGroupPath 
        { 
            // Same path string as in the create and update applets, including the trailing slash.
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
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Both the single type and its collection are registered, under InspType and
            // InspTypes.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionType", "InspType");
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeCollection", "InspTypes");
            
            return result;
        }
    }
}
