/*
 * Checks the valve install, remove and exchange pages against the shared running site. Each test
 * creates its own fresh valves through AssetWorkSteps, so no test depends on data left by another.
 * After each accepted or refused action, Where(id) is compared with the expected address, "" when
 * the valve is not installed. This shows both the effect of a save and that a refusal leaves the
 * stored location alone. Validation failures are matched as "control: message" in the page text.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md D4: install, remove and exchange a water valve, through the started site.</summary>
    [Collection("Site")]
    public class ValveWorkTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance per test, so each test gets its own helper while
        /// all share the one Site.
        /// </summary>
        private readonly AssetWorkSteps m_Steps;

        /// <summary>
        /// xUnit passes in the collection's shared Site.
        /// </summary>
        public ValveWorkTests(Site site) { m_Steps = new AssetWorkSteps(site, "WaterValve", "WV", "EBValveID"); }

        [Fact]
        public void InstallAValveAtAnAddress()
        {
            // A newly created valve has no address yet.
            string id = m_Steps.Create();
            Assert.Equal("", m_Steps.Where(id));
            Browser b = m_Steps.Install(id, "12 Elm Street", pick: true);
            Assert.Contains("The asset was installed.", b.Text);
            Assert.Equal("12 Elm Street", m_Steps.Where(id));
        }

        [Fact]
        public void RemoveAnInstalledValve()
        {
            string id = m_Steps.Create();
            m_Steps.Install(id, "40 Oak Avenue");
            // Opens the Remove page and picks the valve through the btnRemovableAssetPopup picker.
            // The page then shows the valve's current address in ebAddress.
            Browser b = m_Steps.Open("Remove");
            AssetWorkSteps.Pick(b, "btnRemovableAssetPopup", id, null);
            Assert.Equal("40 Oak Avenue", b.Value("ebAddress"));
            b.Press("btnSave", new Dictionary<string, string> { { "ebRemovalDate", "2026-06-01" }, { "ebReading", "9" } });
            Assert.Contains("The asset was removed.", b.Text);
            Assert.Equal("", m_Steps.Where(id));
        }

        [Fact]
        public void ExchangeAnInstalledValveForAnother()
        {
            // Two fresh valves; only the first is installed, so it can be taken out and the second
            // put in its place.
            string removed = m_Steps.Create(), installed = m_Steps.Create();
            m_Steps.Install(removed, "40 Oak Avenue");
            Assert.Contains("The assets were exchanged.", m_Steps.Exchange(removed, installed, pick: true).Text);
            Assert.Equal("", m_Steps.Where(removed));
            Assert.Equal("40 Oak Avenue", m_Steps.Where(installed));
        }

        /// <summary>Only a valve of the register that is not installed is installed.</summary>
        [Fact]
        public void InstallRefusesAnUnknownOrInstalledValve()
        {
            // An ID absent from the register is refused before anything else is checked.
            Assert.Contains("ebAssetId: No asset of this type has this ID.", m_Steps.Install("WV-none", "12 Elm Street").Text);
            string id = m_Steps.Create();
            m_Steps.Install(id, "12 Elm Street");
            // Installing the same valve again, at a different address, is refused and its first
            // address stays.
            Browser b = m_Steps.Install(id, "40 Oak Avenue");
            Assert.Contains("ebAssetId: The asset is already installed.", b.Text);
            Assert.Equal("12 Elm Street", m_Steps.Where(id));
        }

        /// <summary>The installed date, an address that exists, and a reading (or a zero reading recorded) are needed.</summary>
        [Fact]
        public void InstallNeedsADateAnAddressAndAReading()
        {
            string id = m_Steps.Create();
            // Each of these installs lacks one thing: the date, the address, or an address the
            // site knows.
            Assert.Contains("ebInstalledDate: A value is required.", m_Steps.Install(id, "12 Elm Street", date: "").Text);
            Assert.Contains("ebAddressKey: Enter the address.", m_Steps.Install(id, "").Text);
            Assert.Contains("ebAddressKey: No such address.", m_Steps.Install(id, "99 Nowhere Lane").Text);

            // Drives the Install page by hand so the reading step can be reached.
            Browser b = m_Steps.Open("Install");
            AssetWorkSteps.Change(b, "ebAssetId", id);
            // A reading of "0" alone is refused; a zero reading has to be recorded with
            // ttRecordZeroReading first.
            var inputs = new Dictionary<string, string> { { "AddressControl", "12 Elm Street" }, { "ebReading", "0" } };
            b.Press("btnSave", inputs);
            Assert.Contains("ebReading: Enter the reading, or record a zero reading.", b.Text);
            Assert.Equal("", m_Steps.Where(id));
            b.Press("ttRecordZeroReading");
            // The same inputs are posted again from the page that recording the zero reading
            // returned.
            b.Press("btnSave", inputs);
            Assert.Contains("The asset was installed.", b.Text);
            Assert.Equal("12 Elm Street", m_Steps.Where(id));
        }

        /// <summary>Only an installed valve of the register is removed, after its installed date.</summary>
        [Fact]
        public void RemoveRefusesAnUnknownOrUninstalledValveAndAnEarlyDate()
        {
            // The Remove page's control is ebAssetID, with a capital D, unlike ebAssetId on the
            // Install page, and the messages carry each page's own id.
            Assert.Contains("ebAssetID: No asset of this type has this ID.", m_Steps.Remove("WV-none").Text);
            string id = m_Steps.Create();
            Assert.Contains("ebAssetID: The asset is not installed.", m_Steps.Remove(id).Text);
            m_Steps.Install(id, "12 Elm Street", date: "2026-03-01");
            // Removal dated before the installed date, then an empty removal date, are both
            // refused and leave the valve installed.
            Assert.Contains("ebRemovalDate: The removal date must be after the installed date.", m_Steps.Remove(id, "2026-02-01").Text);
            Assert.Contains("ebRemovalDate: A value is required.", m_Steps.Remove(id, "").Text);
            Assert.Equal("12 Elm Street", m_Steps.Where(id));
        }

        /// <summary>An expire date set as the valve is removed may not come before the removal.</summary>
        [Fact]
        public void RemoveExpiresTheValveNotBeforeTheRemoval()
        {
            string id = m_Steps.Create();
            m_Steps.Install(id, "12 Elm Street");
            Browser b = m_Steps.Open("Remove");
            AssetWorkSteps.Change(b, "ebAssetID", id);
            // Emulates the checkbox's auto-postback: the hidden __EVENTTARGET field is posted with
            // the checkbox's full field name as its value. The page then fills ebExpiredDate from
            // the removal date.
            b.Press("__EVENTTARGET", new Dictionary<string, string> { { "ebRemovalDate", "2026-06-01" }, { "chkExpireAsset", "on" } }, b.NameOf("chkExpireAsset"));
            // Parsed and reformatted so the comparison doesn't depend on the date format the page
            // renders.
            Assert.Equal("2026-06-01", System.DateTime.Parse(b.Value("ebExpiredDate")).ToString("yyyy-MM-dd"));
            // An expire date before the removal date is refused; one a day after the removal date
            // is accepted.
            var inputs = new Dictionary<string, string> { { "ebReading", "9" }, { "chkExpireAsset", "on" }, { "ebExpiredDate", "2026-05-01" } };
            b.Press("btnSave", inputs);
            Assert.Contains("ebExpiredDate: The expire date must not be before the removal date.", b.Text);
            inputs["ebExpiredDate"] = "2026-06-02";
            b.Press("btnSave", inputs);
            Assert.Contains("The asset was removed.", b.Text);
            Assert.Equal("", m_Steps.Where(id));
        }

        /// <summary>The removed valve must be installed, the installed one not, and the exchange come after the removed one's installation.</summary>
        [Fact]
        public void ExchangeRefusesValvesOutOfPlaceAndAnEarlyDate()
        {
            string a = m_Steps.Create(), b = m_Steps.Create();
            // Neither valve is installed, so the removable side is refused first.
            Assert.Contains("ebRemovableAssetId: The asset is not installed.", m_Steps.Exchange(a, b).Text);
            m_Steps.Install(a, "12 Elm Street");
            m_Steps.Install(b, "40 Oak Avenue");
            // With both installed, the installable side is refused.
            Assert.Contains("ebInstallableAssetId: The asset is already installed.", m_Steps.Exchange(a, b).Text);
            // A third, uninstalled valve, so only the date can be the reason for the refusal
            // below.
            string c = m_Steps.Create();
            Assert.Contains("ebInstallableAssetId: No asset of this type has this ID.", m_Steps.Exchange(a, "WV-none").Text);
            Assert.Contains("ebExchangeDate: The exchange date must be after the removed asset's installed date.", m_Steps.Exchange(a, c, "2026-01-01").Text);
            Assert.Equal("12 Elm Street", m_Steps.Where(a));
            // The refused exchange leaves the first valve where it was and the third uninstalled.
            Assert.Equal("", m_Steps.Where(c));
        }
    }
}
