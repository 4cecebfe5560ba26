/*
 * Configures the shared inspection-type applet for the water meter register. The overrides give
 * the base class a fixed asset type number, the type names of the water inspection type, index,
 * observation and severity components, and the full type names of the water applets it opens for
 * each info and detail view. SetDefaultValues adds four water component types to CompList after
 * the base defaults.
 */
using System.Web.UI;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.CAM.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMRInspectionTypeApplet.
	/// </summary>
	public class WMRInspectionTypeApplet : AssetInspectionTypeApplet
	{
		#region Protected Methods
		/// <summary>
		/// The lookup and index-info applets in this namespace return the same number.
		/// </summary>
		protected override int m_AssetType 
		{	get { return 118; }	}

		protected override string m_MON_SERVINSPTYPEOBS 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation"; }	}

		protected override string m_MON_SERVINSPTYPESEV 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity"; }	}

		protected override string m_MON_SERVINSPTYPE 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionType"; }	}

		protected override string m_MON_SERVINSPTYPENDX 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeIndex"; }	}

		protected override string m_APP_SERVINSPINFO  
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspTypeInfoApplet"; }	}

		/// <summary>
		/// Note the shortened class name. The string must match WMRServInspTypeDetailApplet
		/// exactly, since it is given as text rather than as a type reference.
		/// </summary>
		protected override string m_APP_SERVINSPTYPEINFO 
		{	get { return "Welririx.AssetManagement.Water.WMRServInspTypeDetailApplet"; }	}

		protected override string m_APP_SERVINSPTYPENDXINFO 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspIndexInfoApplet"; }	}

		protected override string m_APP_SERVINSPTYPEDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceTypeDetailPageApplet"; }	}

		protected override string m_APP_SERVINSPTYPEOBSINFO 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspTypeObsInfoApplet"; }	}

		protected override string m_APP_SERVINSPTYPEOBSDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspTypeObsDetailApplet"; }	}

		protected override string m_APP_SERVINSPTYPESEVINFO 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspTypeObsSevInfoApplet"; }	}

		protected override string m_APP_SERVINSPTYPECOMPINFO 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspCompInfoApplet"; }	}
		#endregion

		#region Public Methods
		/// <summary>
		/// Sits in the Public Methods region but is protected. The entries are added after the base
		/// call whatever its result, and the base result is returned.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObservation", "ServInspTypeObs");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity", "ServInspTypeSev");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeComp", "ServInspTypeComp");			
			return result;
		}
		#endregion
	}
}
