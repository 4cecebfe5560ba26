/*
 * Sets up the shared create-service-inspection applet for water hydrants. The base class gets the
 * page it loads, the asset name and type key shown with it, and the access-group path for
 * inspection types. It also gets the monikers of every hydrant business class the page works with
 * and of the sibling applets it opens for info, instructions, observation, severity and
 * component-type searches. SetDefaultValues adds the hydrant components under the names the page
 * binds to. Each string here must match a class, page or key defined elsewhere, so renaming one
 * means changing both sides.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
	public class WHYCreateServiceInspApplet : Welririx.AssetManagement.AssetCreateServiceInspApplet
	{
        //Define Variables  
        protected override string m_PAGE_CREATESERVINSP
        {
            get
            {
                // Built from the inherited PagePath at call time, so the final path depends on the
                // base class value plus this fixed suffix.
                return base.PagePath + "/WaterHydrant/WHYCreateServiceInspection.aspx";
            }
        }

        protected override string m_PAGE_CREATESERVINSPNAME
        {
            get
            {
                // The bare file name must stay identical to the last segment of the path above.
                return "WHYCreateServiceInspection.aspx";
            }
        }
        
        protected override string m_ASSETNAME
        {
            get
            {
                // Human-readable asset label, as opposed to the lowercase type key below.
                return "Water Hydrant"; 
            }
        }

        protected override string m_ASSETTYPE
        {
            get
            {
                // A lowercase key with no space, distinct from the display name "Water Hydrant".
                return "waterhydrant";
            }
        }

        protected override string m_InspTypeAccessGroupPath
        {
            get
            {
                // Ends in a slash and is the same path used by WHYServiceInspTypeInfoApplet and
                // WHYUpdateServiceInspApplet. Keep all three in step.
                return "Asset Management/Water/Hydrant/Inspections/";
            }
        }

        protected override string m_MON_SERVINSPTYPE
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionType";
            }
        }

        protected override string m_MON_SERVINSPTYPEDETAIL
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeDetail";
            }
        }

        protected override string m_MON_SERVINSP
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspection";
            }
        }

        protected override string m_MON_INDXHIST
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYIndexHistory";
            }

        }

        protected override string m_MON_SERVINSPTYPEINDX
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeIndex";
            }
        }

        protected override string m_MON_SERVINSPTYPEOBS
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObservation";
            }
        }

        protected override string m_MON_SERVINSPTYPESEV
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionTypeObSeverity";
            }
        }

        protected override string m_MON_SERVINSPOBS
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionObservation";
            }
        }

        protected override string m_MON_SAMPLEUNIT
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYInspectionSampleUnit";
            }
        }  
        
        protected override string m_APP_INFOVIEWER
        {
            get 
            { 
                // Names WHYUpdateServiceInspApplet from this namespace as the info viewer.
                return "Welririx.AssetManagement.Water.WHYUpdateServiceInspApplet";
            }
        }

        protected override string m_APP_INFOBUTTON
        {
            get 
            {
                // The same instruction applet is named by WHYUpdateServiceInspApplet.
                return "Welririx.AssetManagement.Water.WHYOpenInstructionApplet";
            }
        }

        protected override string m_APP_SEVERSEARCH
        {
            get 
            {
                // Same severity and observation search applets as WHYCreateServiceInspObsApplet
                // names.
                return "Welririx.AssetManagement.Water.WHYServiceObsSeveritySearchApplet";
            }
        }

        protected override string m_APP_OBSSEARCH
        {
            get 
            {
                return "Welririx.AssetManagement.Water.WHYServiceObsSearchApplet";
            }
        }

        protected override string m_APP_COMPTYPESEARCH
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYCompTypeSearchApplet";
            }
        }

		/// <summary>
		/// Calls the base first so its registrations are in place, then adds the hydrant
		/// components. The base result is returned as is, so the outcome of the adds below does not
		/// change it.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

            // Each entry pairs a class moniker with the name the page uses for it. Collection
            // classes carry plural names and single objects singular ones, for example
            // IndexHistories against ServiceInsp.
            base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspection","ServiceInsp");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYIndexHistoryCollection","IndexHistories");			
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType","ServiceInspType");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionObservationCollection","ServiceInspObservations");
			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionObservation","ServiceInspObservation");

			return result;
		}
	}
}
