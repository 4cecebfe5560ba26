/*
 * Configures the shared inspection-type applet for water valves. It supplies a fixed asset-type
 * number and monikers for the water inspection type and its observation, severity and index
 * objects. It also gives full class names of the water applets opened for type info, type detail,
 * index info, detail page, observation info and detail, severity info and component info.
 * SetDefaultValues adds four water inspection-type components to CompList after the base defaults.
 */
using Welririx.Core;
using Welririx.Core.Business ;
using Welririx.Core.Data;
using Welririx.Core.Utilities;

namespace Welririx.AssetManagement.Water
{
	public class WVInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
	{
		/// <summary>
		/// The lookup and index-info applets in this folder return the same number, so keep all
		/// three equal when changing it.
		/// </summary>
		protected override int m_AssetType
		{
			get{return 46;}
		}
		protected override string m_MON_SERVINSPTYPEOBS
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation";}
		}
		protected override string m_MON_SERVINSPTYPESEV
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity";}
		}
		protected override string m_MON_SERVINSPTYPE
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionType";}
		}
		protected override string m_MON_SERVINSPTYPENDX
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspectionTypeIndex";}
		}
		/// <summary>
		/// These are full class names of types in this namespace, so a class rename must be
		/// mirrored here.
		/// </summary>
		protected override string m_APP_SERVINSPINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspTypeInfoApplet";}
		}
		protected override string m_APP_SERVINSPTYPEINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServInspTypeDetailApplet";}
		}
		protected override string m_APP_SERVINSPTYPENDXINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspIndexInfoApplet";}
		}
		protected override string m_APP_SERVINSPTYPEDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceTypeDetailPageApplet";}
		}
		protected override string m_APP_SERVINSPTYPEOBSINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspTypeObsInfoApplet";}
		}
		protected override string m_APP_SERVINSPTYPEOBSDETAIL
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspTypeObsDetailApplet";}
		}
		protected override string m_APP_SERVINSPTYPESEVINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspTypeObsSevInfoApplet";}
		}
		protected override string m_APP_SERVINSPTYPECOMPINFO
		{
			get{return "Welririx.AssetManagement.Water.WVServiceInspCompInfoApplet";}
		}

		/// <summary>
		/// Base defaults are added first, then the water components follow.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			// These CompList names are short forms such as ServInspTypeObs. Other applets in this
			// folder register related monikers under different names.
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeObservation", "ServInspTypeObs");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeObSeverity", "ServInspTypeSev");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WVServiceInspectionTypeComp", "ServInspTypeComp");
			return result;
		}
	}
}
