/*
 * Gives the shared instruction-opening applet a water type name. The property named for service
 * inspections returns the inspection type's name.
 */
using System.Web.UI;
using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WMROpenInstructionApplet.
	/// </summary>
	public class WMROpenInstructionApplet : AssetOpenInstructionApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSP 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionType"; }	}
		#endregion
	}
}
