using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Applet to provide Open Instruction functionality for Water Backflows
	/// </summary>
	public class WBFOpenInstructionApplet : AssetOpenInstructionApplet
	{
		#region Required

		/// <summary>
		/// Same inspection type moniker that WBFInspectionTypeApplet returns for
		/// m_MON_SERVINSPTYPE.
		/// </summary>
		protected override string m_MON_SERVINSP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionType";
			}
		}

		#endregion
	}
}
