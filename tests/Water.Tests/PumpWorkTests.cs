using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md D5: install, remove and exchange a water pump, through the started site. Pumps stand at
    /// "7 Mill Road" (address 4), whose pump location has three positions; each test frees the positions it takes.</summary>
    [Collection("Site")]
    public class PumpWorkTests
    {
        private const string Mill = "7 Mill Road";
        private readonly AssetWorkSteps m_Steps;

        /// <summary>
        /// Each test builds its own steps over the shared site. Tests in one xUnit collection run
        /// one after another, so the three positions at Mill are free again when the next test
        /// starts.
        /// </summary>
        public PumpWorkTests(Site site) { m_Steps = new AssetWorkSteps(site, "WaterPump", "WP", "EBPumpID"); }

        [Fact]
        public void InstallAPumpAtAPositionAndRemoveIt()
        {
            string id = m_Steps.Create();
            Assert.Contains("The asset was installed.", m_Steps.Install(id, Mill, position: "1", pick: true).Text);
            Assert.Equal(Mill + "/1", m_Steps.Where(id));
            Assert.Contains("The asset was removed.", m_Steps.Remove(id, pick: true).Text);
            Assert.Equal("", m_Steps.Where(id));
        }

        [Fact]
        public void ExchangeAnInstalledPumpForAnother()
        {
            string removed = m_Steps.Create(), installed = m_Steps.Create();
            m_Steps.Install(removed, Mill, position: "2");
            Assert.Contains("The assets were exchanged.", m_Steps.Exchange(removed, installed, pick: true).Text);
            Assert.Equal("", m_Steps.Where(removed));
            Assert.Equal(Mill + "/2", m_Steps.Where(installed));
            // Removing frees position 2 for the other tests.
            m_Steps.Remove(installed, "2026-08-01");
        }

        /// <summary>Where the address's pump location has positions, a pump takes a free one of them; elsewhere none.</summary>
        [Fact]
        public void InstallChecksThePosition()
        {
            string id = m_Steps.Create(), other = m_Steps.Create();
            Assert.Contains("ebPosition: A position is required at this address.", m_Steps.Install(id, Mill).Text);
            // Mill has three positions, so 4 is the first number past them.
            Assert.Contains("ebPosition: The position exceeds the positions at the address.", m_Steps.Install(id, Mill, position: "4").Text);
            // This address has no position for a pump, even though a position is given.
            Assert.Contains("ebPosition: The address has no position for this asset.", m_Steps.Install(id, "40 Oak Avenue", position: "1").Text);
            // A refused install leaves the pump uninstalled; an empty location means not
            // installed.
            Assert.Equal("", m_Steps.Where(id));
            m_Steps.Install(other, Mill, position: "3");
            Assert.Contains("ebPosition: Another asset already stands at this position.", m_Steps.Install(id, Mill, position: "3").Text);
            Assert.Equal("", m_Steps.Where(id));
            // Only the other pump was installed, so it is the only one to remove.
            m_Steps.Remove(other);
        }

        /// <summary>The address viewer shows the address typed; back on the install view, the position is asked for.</summary>
        [Fact]
        public void TheAddressViewerShowsTheAddressAndThePositionIsThenRequired()
        {
            string id = m_Steps.Create();
            Browser b = m_Steps.Open("Install");
            AssetWorkSteps.Change(b, "ebAssetId", id);
            b.Press("btnAddressInfo", new Dictionary<string, string> { { "AddressControl", Mill } });
            Assert.EndsWith("/Property/AddressViewer.aspx", b.Url.AbsolutePath);
            // The number and the street are checked apart, so the test does not depend on how the
            // viewer joins them.
            Assert.Contains("7", b.Text);
            Assert.Contains("Mill Road", b.Text);
            b.Press("btnClose");
            Assert.EndsWith("/Water/WaterPump/InstallWaterPump.aspx", b.Url.AbsolutePath);
            Assert.Equal(Mill, b.Value("AddressControl"));
            // With no position entered, the form's own required check answers, not the address
            // rule.
            b.Press("btnSave", new Dictionary<string, string> { { "ebReading", "5" } });
            Assert.Contains("ebPosition: A value is required.", b.Text);
            Assert.Equal("", m_Steps.Where(id));
        }

        /// <summary>The pump's checks are the valve's: an installed pump is not installed again, an uninstalled one not removed.</summary>
        [Fact]
        public void AnInstalledPumpIsNotInstalledAgainNorAnUninstalledOneRemoved()
        {
            string id = m_Steps.Create();
            // Assert.Contains is case-sensitive. The remove message names ebAssetID, the install
            // message ebAssetId.
            Assert.Contains("ebAssetID: The asset is not installed.", m_Steps.Remove(id).Text);
            m_Steps.Install(id, Mill, position: "1");
            Assert.Contains("ebAssetId: The asset is already installed.", m_Steps.Install(id, Mill, position: "2").Text);
            // The refused second install leaves the pump at position 1.
            Assert.Equal(Mill + "/1", m_Steps.Where(id));
            m_Steps.Remove(id);
        }
    }
}
