using System;
using System.Linq;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
  /// This class extends the BaseAssetComp class for Inspection Types from the Core
  /// </summary>
	public class WPLInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
	{
		#region Data Members to override an instance of Core Inspection

		// Override Base Component Class Type
    
    /// <summary>
    /// Class Type
    /// </summary>
		protected override int m_AssetType 
		{
			// Same asset type value as WPLLookupServiceInspApplet and
			// WPLServiceInspIndexInfoApplet return; the three must agree.
			get { return 99; }
		}

		// Override Type Observation Component Moniker
    
    /// <summary>
    /// Type Observation Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPEOBS
		{
			// These monikers all name Water classes by string and need editing by hand if a class
			// is renamed.
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation"; }
		}

		// Override Type Observation Severity Component Moniker
    
    /// <summary>
    /// Type Observation Sev Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPESEV
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity"; }
		}

		// Override Observation Type Component Moniker
    
    /// <summary>
    /// Observation Type Sev Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPE
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionType"; }
		}

		// Override Observation Type Index Component Moniker
    
    /// <summary>
    /// Observation Type Index Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPENDX
		{
			// The property name is spelled NDX here, while other applets use INDX for the same
			// moniker.
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeIndex"; }
		}

    #endregion

    #region Data Members to override an instance of Core Inspection Information


		// Override Default Information Applet
    
    /// <summary>
    /// Insp Info Applet
    /// </summary>
		protected override string m_APP_SERVINSPINFO
		{
			// Each applet name below must match a class in this folder; names are resolved from
			// these strings.
			get { return "Welririx.AssetManagement.Water.WPLServiceInspTypeInfoApplet"; }
		}

		// Override Default Type Applet
    
    /// <summary>
    /// Insp Type Info Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPEINFO
		{
			// The class is spelled WPLServInspTypeDetailApplet, with Serv and not Service.
			get { return "Welririx.AssetManagement.Water.WPLServInspTypeDetailApplet"; }
		}

		// Override Default Type Index Applet

    /// <summary>
    /// Insp Type Index Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPENDXINFO
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspIndexInfoApplet"; }
		}

		// Override Default Type Detail Applet
    
    /// <summary>
    /// Insp Type Detail Info Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPEDETAIL
		{
			// The detail page applet, not the detail info applet.
			get { return "Welririx.AssetManagement.Water.WPLServiceTypeDetailPageApplet"; }
		}

		// Override Default Type Observation Applet
    
    /// <summary>
    /// Type Observation Info Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPEOBSINFO
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspTypeObsInfoApplet"; }
		}

		// Override Default Type Observation Detail Applet

    /// <summary>
    /// Type Observation Detail Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPEOBSDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspTypeObsDetailApplet"; }
		}

		// Override Default Type Sev Applet

    /// <summary>
    /// Type Observation Sev Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPESEVINFO
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspTypeObsSevInfoApplet"; }
		}

		// Override Default Type Comp Applet
    
    /// <summary>
    /// Type Component Info Applet
    /// </summary>
		protected override string m_APP_SERVINSPTYPECOMPINFO
		{
			// The component info applet, which lists components for an inspection type.
			get { return "Welririx.AssetManagement.Water.WPLServiceInspCompInfoApplet"; }
		}

    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
    
			// The observation and severity keys start with ServInsp, while the type key is
			// ServiceInspType, the same key used in the create and update applets.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObservation", "ServInspTypeObs");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeObSeverity", "ServInspTypeSev");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "ServiceInspType");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeComp", "ServInspTypeComp");

      return res;
    }

#endregion
  }
}
