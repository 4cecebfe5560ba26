/*
 * Supplies the water inspection-type moniker to the inherited component info applet. After the
 * base defaults, it registers that same moniker under the key InspType.
 */
namespace Welririx.AssetManagement.Water  
{
	using Welririx.Core;
	public class WPServiceInspCompInfoApplet:AssetServiceInspCompInfoApplet
	{
		#region OVERRIDES    

		protected override string m_MON_SERVTYPES
		{
			get {return "Welririx.AssetManagement.Water.WPServiceInspectionType";}
		}


		protected override Result SetDefaultValues()
		{
			Result LReturn = base.SetDefaultValues();

			CompList.Add(this.m_MON_SERVTYPES,"InspType");

			return LReturn;
		}
		#endregion


	}
}
