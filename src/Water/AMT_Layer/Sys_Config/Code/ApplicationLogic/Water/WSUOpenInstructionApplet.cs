/*
 * Adapts the shared open-instruction applet to Water Storage Units by overriding only the
 * component moniker it uses.
 */
namespace Welririx.AssetManagement.Water { 
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Utilities;
using Welririx.Core.Utilities.Logging;

    public class WSUOpenInstructionApplet : AssetOpenInstructionApplet
    {
        /// <summary>
        /// Gets the m_ MO n_ SERVIN sp.
        /// </summary>
        protected override string m_MON_SERVINSP 
        { 
            // This returns the inspection type moniker, whereas the create applets' m_MON_SERVINSP
            // returns WSUServiceInspection.
            get { return "Welririx.AssetManagement.Water.WSUServiceInspectionType"; } 
        }
    }
}
