/*
 * Binds the shared inspection component info applet to the water backflow inspection type
 * component. It uses that moniker both as m_MON_SERVTYPES and as the "InspType" entry added to the
 * component list after the base defaults.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFServiceInspCompInfoApplet.
	/// </summary>
	public class WBFServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
	{
		#region Protected Properties
		protected override string m_MON_SERVTYPES 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionType";
			}
		}
		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionType", "InspType");
			return result;
		}
		#endregion
	}
}
