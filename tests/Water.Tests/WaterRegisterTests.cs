/*
 * Builds a register, a single meter that uses it, and a component whose master is the register. It
 * then looks the register up by EBComponentID and checks that its Meter Assets tab lists both the
 * meter and the component. It reuses WaterMeterTests.CreateRegister and CreateMeter rather than
 * steps of its own.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Meter Register, through the started site.</summary>
    [Collection("Site")]
    public class WaterRegisterTests
    {
        private readonly Site m_Site;

        public WaterRegisterTests(Site site) { m_Site = site; }

        [Fact]
        public void LookupFindsTheRegisterAndItsViewerListsTheMetersAndComponentsThatUseIt()
        {
            string reg = AssetRegisterSteps.NewUnitId("WMR"), meter = AssetRegisterSteps.NewUnitId("WMTR"), comp = AssetRegisterSteps.NewUnitId("WMC");
            WaterMeterTests.CreateRegister(m_Site, reg);
            WaterMeterTests.CreateMeter(m_Site, meter, "SGL", reg);
            // The component's master is set on Finish by the register's unit id, which makes it
            // show under the register.
            var c = new Browser(m_Site.Address);
            c.OpenApplet("Welririx.AssetManagement.Water.WaterComponentApplet");
            c.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", comp }, { "EBAssetDescription", "dial" } });
            c.Press("btnFinish", new Dictionary<string, string> { { "ACMaster", reg } });

            Browser b = new AssetRegisterSteps(m_Site, "WaterRegister", "WaterRegister", "LookupWaterRegister").FindAndOpen(
                new Dictionary<string, string> { { "EBComponentID", reg } }, "register " + reg);
            Assert.Equal(reg, b.Value("EBUnitID"));
            b.Press("TPViewer", value: "tabMeterAssets");
            Assert.Contains(meter + " Single meter " + meter, b.Text);
            // Components are listed in their own grid, read through WaterMainTests.Grid.
            Assert.Contains(comp + " dial", WaterMainTests.Grid(b, "gComponents"));
            // The shared reservoir location step runs for registers, with the WMR prefix and Meter
            // pit as its arguments.
            new AssetRegisterSteps(m_Site, "WaterRegister", "WaterRegister", "LookupWaterRegister").TakesTheLocationAtTheReservoir("WMR", "Meter pit");
        }
    }
}
