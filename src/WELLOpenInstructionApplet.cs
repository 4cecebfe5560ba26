using Welririx.AssetManagement.Water;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Applet;
using Welririx.UI.Web.Infragistics;
using Welririx.UI.Web.Resources;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WELLOpenInstructionApplet.
	/// </summary>
    public class WELLOpenInstructionApplet : Welririx.AssetManagement.AssetOpenInstructionApplet
    {
        /// <summary>
        /// Returns the service inspection moniker.
        /// </summary>
        protected override string m_MON_SERVINSP
        {
            // Despite the property name, this is the inspection type moniker, not
            // WELLServiceInspection.
            get { return "Welririx.AssetManagement.Water.WELLServiceInspectionType"; }
        }
    }
}
