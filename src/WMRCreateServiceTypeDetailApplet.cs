/*
 * Gives the shared type-detail creation applet the water detail component type name. After the
 * base defaults it adds the water inspection detail component to CompList under a short name.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;

	/// <summary>
	/// Summary description for WMRCreateServiceTypeDetailApplet.
	/// </summary>
	public class WMRCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSPTYPEDETAIL 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeDetail"; }	}

		protected override string m_APP_SERVDETAILPOP 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceDetailPopApplet"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionDetail", "ServiceInspDetail");
			return result;
		}
		#endregion
	}
}
