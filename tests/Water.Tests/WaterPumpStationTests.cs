/*
 * Takes the Water Pump Station through create, lookup and update with the shared
 * AssetRegisterSteps. The shared component type check runs on the opened viewer before the update.
 * Lookups use EBPumpStationID, and the last one searches by the edited description, so finding the
 * row confirms the save.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Pump Station, through the started site.</summary>
    [Collection("Site")]
    public class WaterPumpStationTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterPumpStationTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterPumpStation", "WaterPumpStation", "LookupWaterPumpStation"); }

        [Fact]
        public void CreateLookUpAndUpdate()
        {
            string id = AssetRegisterSteps.NewUnitId("WPS");
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "by the river" }, { "EBArea", "North" } },
                new Dictionary<string, string> { { "EBUnitType", "Type A" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));
            // Runs on the viewer still open for the new station, given the same lookup field and
            // description that the later lookup uses.
            m_Steps.ComponentTypesAreAddedAndRemoved(b, new Dictionary<string, string> { { "EBPumpStationID", id } }, "by the river");

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPumpStationID", id } }, "by the river");
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Type A", b.Value("EBUnitType"));
            // The description edit is posted with the switch to Associated, and button3 saves it
            // along with the ownership.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "by the new river" } }, "tabAssociated");
            b.Press("button3", new Dictionary<string, string> { { "EBOwnership", "City" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Ownership is read back from a fresh lookup, not from the page that was just saved.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPumpStationID", id } }, "by the new river");
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("City", b.Value("EBOwnership"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WPS"), AssetRegisterSteps.NewUnitId("WPS"), null);
        }
    }
}
