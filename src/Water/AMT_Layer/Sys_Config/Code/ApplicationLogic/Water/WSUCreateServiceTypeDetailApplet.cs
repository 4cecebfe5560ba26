namespace Welririx.AssetManagement.Water { 
    using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// Water Storage Unit subtype of the create service type detail applet. It supplies WSU
    /// monikers and adds one CompList entry.
    /// </summary>
    public class WSUCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
    {
        /// <summary>
        /// Gets the inspection type details collection mnemonic ID.
        /// </summary>
        protected override string m_MON_SERVINSPTYPEDETAIL 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionTypeDetail"; } 
        }

        /// <summary>
        /// Gets the detail pop up mnemonic ID.
        /// </summary>
        protected override string m_APP_SERVDETAILPOP 
        { 
            get { return "Welririx.AssetManagement.Water.WSUServiceDetailPopApplet"; } 
        }
        
        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // The detail component is registered under ServiceInspDetail, the same key
            // WSUServiceDetailPopApplet uses.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionDetail", "ServiceInspDetail");
            
            // The base result is returned even if the base failed, and the Add above still runs.
            return result;
        }
    }
}
