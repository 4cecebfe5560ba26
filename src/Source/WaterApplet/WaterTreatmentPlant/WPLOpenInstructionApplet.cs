using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.AppletServices;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
  /// This class extends the BaseAssetComp class for Asset Open Instructions from the Core
  /// </summary>
	public class WPLOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
	{
		#region Data Members to override an instance of Core Open insp

		// Override Instance of Core Open Instruction
    protected override string m_MON_SERVINSP
    {
      // Given the inspection type moniker, not WPLServiceInspection, despite the property name.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionType"; }
    }
#endregion


	}
}
