/*
 * Checks the meter component's create wizard, its link to a meter from both viewers, and the
 * component picker's status filter. The first test builds a register and a meter through the
 * WaterMeterTests helpers before adding a component whose ACMaster names that meter. It then
 * confirms the link from the component's viewer and from the meter's viewer.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Meter Component, through the started site.</summary>
    [Collection("Site")]
    public class WaterComponentTests
    {
        private readonly Site m_Site;

        public WaterComponentTests(Site site) { m_Site = site; }

        [Fact]
        public void AComponentOfAMeterIsFoundAndBothViewersShowTheLink()
        {
            // Three fresh IDs, for the register, the meter on that register, and the component.
            string reg = AssetRegisterSteps.NewUnitId("WMR"), meter = AssetRegisterSteps.NewUnitId("WMTR"), comp = AssetRegisterSteps.NewUnitId("WMC");
            WaterMeterTests.CreateRegister(m_Site, reg);
            WaterMeterTests.CreateMeter(m_Site, meter, "SGL", reg);

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterComponentApplet");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", comp }, { "EBAssetDescription", "strainer" } });
            Assert.EndsWith("/Water/WaterComponent/WaterComponentAdd.aspx", b.Url.AbsolutePath);
            // ACMaster names the meter the component belongs to.
            b.Press("btnFinish", new Dictionary<string, string> { { "ACMaster", meter }, { "EBUnitType", "Strainer" } });
            Assert.Contains("The asset was added.", b.Text);

            // The lookup row is matched by its text, which shows the description followed by the
            // type.
            Browser l = new AssetRegisterSteps(m_Site, "WaterComponent", "WaterComponent", "LookupWaterComponent").FindAndOpen(
                new Dictionary<string, string> { { "EBComponentID", comp } }, "strainer Strainer");
            Assert.Equal(comp, l.Value("EBUnitID"));
            l.Press("TPViewer", value: "tabAssociated");
            // The associated tab gives the meter back by its unit ID.
            Assert.Equal(meter, l.Value("ACMaster"));
            l.Press("TPViewer", value: "tabMeterAssets");
            Assert.Contains(meter, l.Text);

            Browser m = WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", meter);
            m.Press("TPViewer", value: "tabMeterAssets");
            // The meter's viewer lists the component as its ID followed by its description.
            Assert.Contains(comp + " strainer", m.Text);
            new AssetRegisterSteps(m_Site, "WaterComponent", "WaterComponent", "LookupWaterComponent").TakesTheLocationAtTheReservoir("WMC", "Meter pit");
        }

        [Fact]
        public void ThePickerFindsAnActiveComponentAndSelectingItClosesThePicker()
        {
            string comp = AssetRegisterSteps.NewUnitId("WMC");
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterComponentApplet");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", comp }, { "EBAssetDescription", "gasket" } });
            // Finish without second-step inputs still adds the component.
            b.Press("btnFinish");

            var p = new Browser(m_Site.Address);
            p.OpenApplet("Welririx.AssetManagement.Water.WaterComponentPopupApplet");
            // A search filtered to Expired must not list the new component; the same search
            // filtered to Active must list it.
            p.Press("btnSearch", new Dictionary<string, string> { { "EBAssetID", comp }, { "ddbStatus", "Expired" } });
            Assert.DoesNotContain(comp + " gasket", p.Text);
            p.Press("btnSearch", new Dictionary<string, string> { { "EBAssetID", comp }, { "ddbStatus", "Active" } });
            Assert.Contains(comp + " gasket", p.Text);
            // Selects the first result row; the picker closes by returning to the home page.
            p.Press("btnSelect", new Dictionary<string, string> { { "gdSearch$row", "0" } });
            Assert.EndsWith("/Default.aspx", p.Url.AbsolutePath);
        }
    }
}
