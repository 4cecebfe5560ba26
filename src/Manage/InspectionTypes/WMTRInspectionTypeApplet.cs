/*
 * Root applet for managing water meter inspection types. Its overrides give the base class asset
 * type 42, the monikers for the inspection type, observation, severity and index classes, and the
 * names of the info, detail, observation, severity and component applets, each of which is defined
 * among these water-meter classes. SetDefaultValues calls the base first and then registers four
 * components. Three of their monikers match the m_MON overrides; WMTRServiceInspectionTypeComp has
 * no moniker override and appears only there.
 */
using Welririx.Core;

namespace Welririx.AssetManagement.Water 
{
	public class WMTRInspectionTypeApplet : Welririx.AssetManagement.AssetInspectionTypeApplet
	{
		#region protected Properties implemented from AssetInspectionTypeApplet base class
		override protected int m_AssetType					{ get{ return 42;	} }
		override protected string m_MON_SERVINSPTYPEOBS		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation"; } }	
		override protected string m_MON_SERVINSPTYPESEV		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity"; } }
		override protected string m_MON_SERVINSPTYPE		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionType"; } }
		override protected string m_MON_SERVINSPTYPENDX		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspectionTypeIndex"; } }
		
		/// <summary>
		/// Each string is the full, namespace-qualified name of an applet class, so renaming one of
		/// those classes means changing its string here as well.
		/// </summary>
		override protected string m_APP_SERVINSPINFO		{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspTypeInfoApplet"; } }
		override protected string m_APP_SERVINSPTYPEINFO	{ get{ return "Welririx.AssetManagement.Water.WMTRServInspTypeDetailApplet"; } }
		override protected string m_APP_SERVINSPTYPENDXINFO	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspIndexInfoApplet"; } }
		override protected string m_APP_SERVINSPTYPEDETAIL	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceTypeDetailPageApplet"; } }
		override protected string m_APP_SERVINSPTYPEOBSINFO	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspTypeObsInfoApplet"; } }
		override protected string m_APP_SERVINSPTYPEOBSDETAIL { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspTypeObsDetailApplet"; } }
		override protected string m_APP_SERVINSPTYPESEVINFO	{ get{ return "Welririx.AssetManagement.Water.WMTRServiceInspTypeObsSevInfoApplet"; } }
		override protected string m_APP_SERVINSPTYPECOMPINFO { get{ return "Welririx.AssetManagement.Water.WMTRServiceInspCompInfoApplet"; } }
		#endregion

		public WMTRInspectionTypeApplet()
		{
		}

		#region public methods
		protected override Result SetDefaultValues()
		{	
			Result l_oResult = base.SetDefaultValues();

			// The second argument is the ID used for CompList.GetByID lookups, the same way
			// WaterMeterTypeApplet fetches its WaterMeterType component.
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObservation", "ServInspTypeObs");
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeObSeverity", "ServInspTypeSev");
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WMTRServiceInspectionTypeComp", "ServInspTypeComp");
			
			return l_oResult;
		}
		#endregion
	}
}
