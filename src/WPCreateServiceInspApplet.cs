/*
 * Configures the inherited service-inspection creation applet for water pumps. It overrides the
 * page location, the asset names, the access-group path, the business-component monikers, and the
 * names of the applets it opens for info, instructions and searches. SetDefaultValues extends the
 * base component list with the inspection, the index-history collection, the inspection type and
 * the observation entries, each under a fixed key name. The applet names match class names in this
 * namespace, such as WPUpdateServiceInspApplet and WPCompTypeSearchApplet.
 */
namespace Welririx.AssetManagement.Water
{
    using System.Web;

    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Exceptions;
    using Welririx.Core.Localization;
    using Welririx.UI.Framework;
    using Welririx.UI.Web.Controls;

    public class WPCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		#region OVERRIDES
        /// <summary>
        /// Full page path made from the base PagePath plus the WaterPump folder.
        /// m_PAGE_CREATESERVINSPNAME below holds the same file name without the folder, so the two
        /// must change together.
        /// </summary>
        protected override string m_PAGE_CREATESERVINSP
		{
            get { return PagePath + "/WaterPump/WPCreateServiceInspection.aspx"; }
		}
		protected override string m_PAGE_CREATESERVINSPNAME
		{
            get { return "WPCreateServiceInspection.aspx"; }
		}

		/// <summary>
		/// Readable asset name. m_ASSETTYPE below gives the lowercase key form of the same asset.
		/// </summary>
		protected override string m_ASSETNAME
		{
            get { return "Water Pump"; }
		}

		protected override string m_ASSETTYPE
		{
			get {return "waterpump";}
		}

		/// <summary>
		/// Access-group path with a trailing slash. WPUpdateServiceInspApplet and
		/// WPServiceInspTypeInfoApplet return the same string.
		/// </summary>
		protected override string m_InspTypeAccessGroupPath 
		{
            get { return "Asset Management/Water/Pump/Inspections/"; }
		}

		protected override string m_MON_SERVINSPTYPE
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionType"; }
		}

		protected override string m_MON_SERVINSPTYPEDETAIL
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeDetail"; }
		}
		protected override string m_MON_SERVINSP
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspection"; }
		}

        protected override string m_MON_INDXHIST
        {
            get { return "Welririx.AssetManagement.Water.WPIndexHistory"; }
        }

        protected override string m_MON_SERVINSPTYPEINDX
        {
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeIndex"; }
        }
      
		protected override string m_MON_SERVINSPTYPEOBS
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation"; }
		}

		protected override string m_MON_SERVINSPTYPESEV
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObSeverity"; }
		}

		protected override string m_MON_SERVINSPOBS
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspectionObservation"; }
		}
		
		protected override string m_MON_SAMPLEUNIT
		{
            get { return "Welririx.AssetManagement.Water.WPInspectionSampleUnit"; }
		}
	
		/// <summary>
		/// The info viewer is given as an applet class name, WPUpdateServiceInspApplet, like the
		/// other m_APP_ properties below, not as a page path.
		/// </summary>
		protected override string m_APP_INFOVIEWER
		{
            get { return "Welririx.AssetManagement.Water.WPUpdateServiceInspApplet"; }
		}

		protected override string m_APP_INFOBUTTON
		{
			
            get { return "Welririx.AssetManagement.Water.WPOpenInstructionApplet"; }

		}

		protected override string m_APP_SEVERSEARCH
		{
            get { return "Welririx.AssetManagement.Water.WPServiceObsSeveritySearchApplet"; }
		}

		protected override string m_APP_OBSSEARCH
		{
            get { return "Welririx.AssetManagement.Water.WPServiceObsSearchApplet"; }
		}


		protected override string m_APP_COMPTYPESEARCH
		{
            get { return "Welririx.AssetManagement.Water.WPCompTypeSearchApplet"; }
		}


		/// <summary>
		/// Runs the base defaults first, then adds five components, each under the key shown. The
		/// two observation entries share one moniker: with the Collection suffix it is keyed
		/// ServiceInspObservations, and on its own it is keyed ServiceInspObservation.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add(m_MON_SERVINSP,"ServiceInsp");
            // Appending Collection to the index-history moniker gives WPIndexHistoryCollection,
            // which is registered as IndexHistories.
            CompList.Add(this.m_MON_INDXHIST + "Collection", "IndexHistories");
			CompList.Add(m_MON_SERVINSPTYPE,"ServiceInspType");
			CompList.Add(this.m_MON_SERVINSPOBS + "Collection","ServiceInspObservations");
			CompList.Add(this.m_MON_SERVINSPOBS,"ServiceInspObservation");
			return LReturn;
		}
		#endregion
	}
}
