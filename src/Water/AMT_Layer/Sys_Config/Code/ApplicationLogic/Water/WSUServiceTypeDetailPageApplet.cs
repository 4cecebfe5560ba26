namespace Welririx.AssetManagement.Water { 
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;

    /// <summary>
    /// Water Storage Unit subtype of the service type detail page applet.
    /// </summary>
    public class WSUServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
    {
        /// <summary>
        /// Gets the m_ APP_ createservdetail.
        /// </summary>
        protected override string m_APP_CREATESERVDETAIL 
        { 
            get { return "Welririx.AssetManagement.Water.WSUCreateServiceTypeDetailApplet"; } 
        }

        /// <summary>
        /// The method that sets default values for the component associated with this applet.
        /// </summary>
        /// <returns>Indictes success or failure.</returns>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Registers the type detail collection under DetailLinks, a key used only in this
            // applet.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionTypeDetailCollection", "DetailLinks");
        
            return result;
        }
    }
}
