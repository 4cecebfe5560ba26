/*
 * Covers the Water Valve screens through the shared site: the usual create, check, find, edit and
 * re-find flow, a duplicate-id check, and a test that a position is refused where the address
 * offers none. The position test walks one id through three places that must each refuse it: the
 * applet's Next, the Finish step and the info viewer's save. A lookup between them proves the
 * refused Finish stored nothing, and a location case is then handed to the steps helper.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Valve, through the started site.</summary>
    [Collection("Site")]
    public class WaterValveTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterValveTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterValve", "WaterValve", "LookupWaterValve"); }

        [Fact]
        public void CreateLookUpAndUpdateAValve()
        {
            string id = AssetRegisterSteps.NewUnitId("WV");
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "Gate valve" }, { "EBSubArea", "Elm" } },
                new Dictionary<string, string> { { "EBUnitType", "Gate" }, { "EBSize", "8" }, { "ddbSizeUOM", "IN" }, { "ddbDirection", "CW" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("Elm", b.Value("EBSubArea"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("8", b.Value("EBSize"));
            Assert.Equal("IN", b.Value("ddbSizeUOM"));
            Assert.Equal("CW", b.Value("ddbDirection"));

            // Unlike the other asset types, the valve lookup keeps EBUnitType as its type filter
            // while the id field becomes EBValveID.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBValveID", id }, { "EBUnitType", "Gate" } }, "Gate valve");
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "Gate valve closed" } }, "tabHistory");
            b.Press("button3", new Dictionary<string, string> { { "EBLastExercised", "2026-03-01" } });
            Assert.Contains("The asset was updated.", b.Text);

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBValveID", id } }, "Gate valve closed");
            b.Press("TPViewer", value: "tabHistory");
            Assert.Equal("2026-03-01", b.Value("EBLastExercised"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WV"), AssetRegisterSteps.NewUnitId("WV"), null);
        }

        /// <summary>An address without an asset location of valves has no positions: a position given there is refused
        /// by the applet on Next, and by the valve itself when Finish stores it or the info viewer updates it. One with a location offers it.</summary>
        [Fact]
        public void APositionWhereTheAddressHasNoneIsRefused()
        {
            string id = AssetRegisterSteps.NewUnitId("WV");
            Browser b = m_Steps.OpenCreate();
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "EBPosition", "2" } });
            // Staying on CreateWaterValveAsset.aspx shows Next did not advance, and the message is
            // prefixed with the field name EBPosition.
            Assert.EndsWith("CreateWaterValveAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBPosition: The position exceeds the positions of the address's asset location.", b.Text);
            // Finish is pressed while the position is still entered, so the refusal now arrives
            // with a different message from the one Next gave.
            b.Press("btnFinish");
            Assert.EndsWith("CreateWaterValveAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBPosition: The address has no position for this asset.", b.Text);

            // A second Browser rooted at the scheme, host and port of the current page runs the
            // search while b stays on the create page, and the id must be absent from the results.
            var lookup = new Browser(b.Url.GetLeftPart(System.UriPartial.Authority));
            lookup.OpenApplet("Welririx.AssetManagement.Water.LookupWaterValve");
            lookup.Press("btnSearch", new Dictionary<string, string> { { "EBValveID", id } });
            Assert.DoesNotContain(id, lookup.Text);

            // Reusing the same id depends on the search above having found no stored unit; this
            // create passes no position, and its info viewer is where position 3 is then refused.
            Browser viewer = m_Steps.Open(m_Steps.Create(new Dictionary<string, string> { { "EBUnitID", id } }, null));
            viewer.Press("button3", new Dictionary<string, string> { { "EBPosition", "3" } });
            Assert.Contains("The address has no position for this asset.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
            m_Steps.TakesTheLocationAtTheReservoir("WV", "Valve vault");
        }
    }
}
