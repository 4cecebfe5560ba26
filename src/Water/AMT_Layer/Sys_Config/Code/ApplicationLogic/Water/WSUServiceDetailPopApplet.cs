namespace Welririx.AssetManagement.Water { 
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.AssetManagement;
using Welririx.Exceptions;

    public class WSUServiceDetailPopApplet : AssetServiceDetailPopApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ SERVIN spdetail.
        /// </summary>
        protected override string m_MON_SERVINSPDETAIL 
        { 
            // Names the same detail component that WSUServiceDetailPageSelectApplet and
            // WSUCreateServiceTypeDetailApplet use.
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionDetail"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ servinspdetailpagesel.
        /// </summary>
        protected override string m_APP_SERVINSPDETAILPAGESEL 
        {
            // WSUServiceObsDetailPopApplet returns the same page select and create detail applets
            // as this class.
            get { return "Welririx.AssetManagement.Water.WSUServiceDetailPageSelectApplet"; } 
        }

        /// <summary>
        /// Gets the m_ APP_ servinspcreatedetail.
        /// </summary>
        protected override string m_APP_SERVINSPCREATEDETAIL 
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

            // The detail component is registered under ServiceInspDetail, matching
            // WSUCreateServiceTypeDetailApplet.
            this.CompList.Add("Welririx.AssetManagement.Water.WSUServiceInspectionDetail", "ServiceInspDetail");
            
            return result;
        }
    }
}
