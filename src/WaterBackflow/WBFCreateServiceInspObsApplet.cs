/*
 * Specializes the inherited observation-creation applet for water backflow inspections. It names
 * the search applets and entity monikers to use, all in this namespace. It then registers one
 * extra component in CompList after the base defaults have been set.
 */
namespace Welririx.AssetManagement.Water
{
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Core.Exceptions;
	using Welririx.Core.Data;
	using Welririx.UI.Web.Controls;

	public class WBFCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		#region Overrides of AssetCreateServiceInspApplet implementation

        /// <summary>
        /// Fully qualified class names of the water backflow search applets defined in this same
        /// namespace; a typo here only shows up when the name is resolved at run time.
        /// </summary>
        protected override string m_APP_SEVERSEARCH { get { return @"Welririx.AssetManagement.Water.WBFServiceObsSeveritySearchApplet"; } }
        protected override string m_APP_OBSSEARCH { get { return @"Welririx.AssetManagement.Water.WBFServiceObsSearchApplet"; } }
        protected override string m_APP_COMPTYPESEARCH { get { return @"Welririx.AssetManagement.Water.WBFCompTypeSearchApplet"; } }
		/// <summary>
		/// Entity monikers returned as plain strings; they must match the WBF entity classes
		/// exactly.
		/// </summary>
		protected override string m_MON_SERVINSPTYPEOBS { get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObservation"; } }
		protected override string m_MON_SERVINSPTYPESEV { get { return @"Welririx.AssetManagement.Water.WBFServiceInspectionTypeObSeverity"; } }
		protected override string m_MON_SERVINSP { get { return @"Welririx.AssetManagement.Water.WBFServiceInspection"; } }
		protected override string m_MON_SAMPLEUNIT { get { return @"Welririx.AssetManagement.Water.WBFInspectionSampleUnit"; } }
		#endregion

        #region Overrides of Applet

        protected override Core.Result SetDefaultValues()
        {
            Core.Result rsl = base.SetDefaultValues();
			// Added after base.SetDefaultValues, so the base registrations come first. The Add
			// runs whether or not the base call succeeded, and the base result is returned
			// unchanged.
			this.CompList.Add(@"Welririx.AssetManagement.Water.WBFServiceInspectionObservation", "ServiceInspObservation");
            return rsl;
        }
    #endregion
	}
}
