/*
 * Adapts the shared open-instruction applet to water miscellaneous assets by overriding only the
 * moniker of the service-inspection-type component the base works with.
 */
namespace Welririx.AssetManagement.Water
{
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Welririx.Core;
	using Welririx.Error;
	using Welririx.Core.Business;
	using Welririx.UI.Web.Controls;
	using Welririx.Exceptions;
	using Welririx.Core.Query;
	using Welririx.Core.Expressions;
	using Welririx.Collections;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Events;


	/// <summary>
	///		Summary description for WMSOpenInstructionApplet.
	/// </summary>
	public class WMSOpenInstructionApplet : AssetOpenInstructionApplet
	{

		/// <summary>
		/// Sets the monikers
		/// </summary>
		protected override string m_MON_SERVINSP
		{
			// This is the same moniker as the inspection-type applet's m_MON_SERVINSPTYPE, so both
			// applets address one component type.
			get{ return "Welririx.AssetManagement.Water.WMSServiceInspectionType"; }
		}
    } //End of WMSOpenInstructionApplet
}
