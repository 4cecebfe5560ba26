/*
 * Adapts the generic asset inspection type applet to water backflow preventers. Each override
 * returns a fixed asset type, component moniker or applet class name, and none of them holds
 * logic. SetDefaultValues extends the base component list with four components, which can then be
 * fetched by their IDs. The applet names all point to other classes in this namespace, so the
 * inspection type screens for this asset stay within the water backflow set.
 */
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFInspectionTypeApplet.
	/// </summary>
	public class WBFInspectionTypeApplet : AssetInspectionTypeApplet
	{
		#region Public Properties
		/// <summary>
		/// Same value, 38, as WBFServiceInspIndexInfoApplet and the base InitialLoad calls in
		/// WaterBackflowApplet and WaterBackflowInfoViewerApplet; keep them in step when changing
		/// it.
		/// </summary>
		protected override int m_AssetType 
		{
			get
			{
				return 38;
			}
		}		
		
		protected override string m_MON_SERVINSPTYPEOBS 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation";
			}
		}

		protected override string m_MON_SERVINSPTYPESEV 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity";
			}
		}

		protected override string m_MON_SERVINSPTYPE 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionType";
			}
		}

		protected override string m_MON_SERVINSPTYPENDX 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeIndex";
			}
		}
		
		/// <summary>
		/// The m_APP_ properties name applet classes by full type name, while the m_MON_ properties
		/// name business components; since these are plain strings, a misspelled name is not caught
		/// at compile time.
		/// </summary>
		protected override string m_APP_SERVINSPINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspTypeInfoApplet";
			}
		}
		
		protected override string m_APP_SERVINSPTYPEINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServInspTypeDetailApplet";
			}
		}
			
		protected override string m_APP_SERVINSPTYPENDXINFO 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspIndexInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEDETAIL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceTypeDetailPageApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEOBSINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspTypeObsInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPEOBSDETAIL
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspTypeObsDetailApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPESEVINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspTypeObsSevInfoApplet";
			}
		}

		protected override string m_APP_SERVINSPTYPECOMPINFO
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspCompInfoApplet";
			}
		}

		#endregion

		#region Protected Methods

		protected override Result SetDefaultValues()
		{
			// Base defaults are added first, then the four components are registered under their
			// IDs whatever the base result, and that result is returned. The observation, severity
			// and inspection type monikers repeat the m_MON_ values above, so a change to one
			// should be mirrored in the other.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation" , "ServInspTypeObs");
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity" , "ServInspTypeSev");
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionType", "ServiceInspType");
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeComp", "ServInspTypeComp");
			return result;
		}

		#endregion

	}
}
