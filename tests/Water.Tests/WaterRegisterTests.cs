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
        public void LookupFindsTheRegisterAndItsViewerListsTheMetersThatUseIt()
        {
            string reg = AssetRegisterSteps.NewUnitId("WMR"), meter = AssetRegisterSteps.NewUnitId("WMTR");
            WaterMeterTests.CreateRegister(m_Site, reg);
            WaterMeterTests.CreateMeter(m_Site, meter, "SGL", reg);

            Browser b = new AssetRegisterSteps(m_Site, "WaterRegister", "WaterRegister", "LookupWaterRegister").FindAndOpen(
                new Dictionary<string, string> { { "EBComponentID", reg } }, "register " + reg);
            Assert.Equal(reg, b.Value("EBUnitID"));
            b.Press("TPViewer", value: "tabMeterAssets");
            Assert.Contains(meter + " Single meter " + meter, b.Text);
        }
    }
}
