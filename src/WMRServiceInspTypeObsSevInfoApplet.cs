/*
 * Gives the shared severity-info applet the water severity type name. After the base defaults it
 * adds the water severity collection to CompList as ObsSeverity, and the base result is returned
 * unchanged.
 */
namespace Welririx.AssetManagement.Water
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Summary description for WMRServiceInspTypeObsSevInfoApplet.
	/// </summary>
	public class WMRServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
	{
		#region Protected Methods
		protected override string m_MON_SERVINSPTYPEOBSEV 
		{	get { return "Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverity"; }	}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WMRServiceInspectionTypeObSeverityCollection", "ObsSeverity");
			return result;
		}
		#endregion
	}
}
