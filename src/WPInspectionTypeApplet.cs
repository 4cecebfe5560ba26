/*
 * Adapts the inherited inspection-type applet to water pumps. It supplies an asset-type number,
 * the monikers for inspection types, observations, severities and indexes, and the names of the
 * info and detail applets opened from it. SetDefaultValues then registers the observation,
 * severity, inspection-type and type-component entries after the base list.
 */
namespace Welririx.AssetManagement.Water
{
    using Welririx.Core;
    using System.Web.UI.WebControls;
    using Welririx.Core.Business;

    public class WPInspectionTypeApplet : AssetInspectionTypeApplet
	{
              
		/// <summary>
		/// Asset type number 44. WPLookupServiceInspApplet and WPServiceInspIndexInfoApplet return
		/// the same value.
		/// </summary>
		protected override int m_AssetType 
		{
			get {return 44;}
		}

		protected override string m_MON_SERVINSPTYPEOBS
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObservation";}
		}
		protected override string m_MON_SERVINSPTYPESEV
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeObSeverity";}
		}
		protected override string m_MON_SERVINSPTYPE
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionType";}
		}
		protected override string m_MON_SERVINSPTYPENDX
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionTypeIndex";}
		}


		/// <summary>
		/// m_APP_SERVINSPINFO names the type info applet, while m_APP_SERVINSPTYPEINFO below names
		/// the type detail applet, WPServInspTypeDetailApplet.
		/// </summary>
		protected override string m_APP_SERVINSPINFO
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspTypeInfoApplet";}
		}


		protected override string m_APP_SERVINSPTYPEINFO
		{
            get { return "Welririx.AssetManagement.Water.WPServInspTypeDetailApplet"; }
		}

		protected override string m_APP_SERVINSPTYPENDXINFO
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspIndexInfoApplet"; }
		}

		protected override string m_APP_SERVINSPTYPEDETAIL
		{
            get { return "Welririx.AssetManagement.Water.WPServiceTypeDetailPageApplet"; }
		}

		protected override string m_APP_SERVINSPTYPEOBSINFO
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspTypeObsInfoApplet"; }
		}

		protected override string m_APP_SERVINSPTYPEOBSDETAIL
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspTypeObsDetailApplet"; }
		}

		protected override string m_APP_SERVINSPTYPESEVINFO
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspTypeObsSevInfoApplet"; }
		}

		protected override string m_APP_SERVINSPTYPECOMPINFO
		{
            get { return "Welririx.AssetManagement.Water.WPServiceInspCompInfoApplet"; }
		}


		

		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add(m_MON_SERVINSPTYPEOBS,"ServInspTypeObs");
			CompList.Add(m_MON_SERVINSPTYPESEV,"ServInspTypeSev");
			CompList.Add(m_MON_SERVINSPTYPE,"ServiceInspType");
			// No property here supplies the type-component moniker, so it is written as a literal.
			// It matches the value of WPCompTypeSearchApplet.m_MON_INSPTYPECOMP.
			CompList.Add("Welririx.AssetManagement.Water.WPServiceInspectionTypeComp","ServInspTypeComp");

			return LReturn;
		}
	}
}
