/*
 * Binds the shared observation severity info applet to the water backflow severity component. It
 * then adds the severity collection to the component list under "ObsSeverity" after the base
 * defaults are set.
 */
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WBFServiceInspTypeObsSevInfoApplet.
	/// </summary>
	public class WBFServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
	{
		#region Protected Properties
		protected override string m_MON_SERVINSPTYPEOBSEV 
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity";
			}
		}
		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()
		{
			// The collection is added whatever the base result, and that result is returned.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverityCollection", "ObsSeverity");
			return result;
		}
		#endregion
	}
}
