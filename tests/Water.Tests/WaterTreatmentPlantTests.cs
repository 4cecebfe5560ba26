/*
 * Exercises the Water Treatment Plant screens through the shared site. A plant is created with
 * identity and size values, and they are verified on the opened asset. The plant is then found,
 * renamed and given an ownership, and found again by id so the stored ownership can be read back.
 * Beyond the flow it shares with the other asset tests, it also runs the component-type step
 * against the freshly opened page, filtering by EBPlantID.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Treatment Plant, through the started site.</summary>
    [Collection("Site")]
    public class WaterTreatmentPlantTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterTreatmentPlantTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterTreatmentPlant", "WaterTreatmentPlant", "LookupWaterTreatmentPlant"); }

        [Fact]
        public void CreateLookUpAndUpdateAPlant()
        {
            string id = AssetRegisterSteps.NewUnitId("WPL");
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "River plant" }, { "EBLocation", "Riverside" } },
                new Dictionary<string, string> { { "EBUnitType", "Filtration" }, { "EBAreaSize", "3" }, { "ddbAreaSizeUOM", "ACRE" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("Riverside", b.Value("EBLocation"));
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("3", b.Value("EBAreaSize"));
            Assert.Equal("ACRE", b.Value("ddbAreaSizeUOM"));
            // This runs before the later lookups and receives the id filter and the unchanged
            // description, so it has to leave the plant findable under the original description
            // that the next lookup expects.
            m_Steps.ComponentTypesAreAddedAndRemoved(b, new Dictionary<string, string> { { "EBPlantID", id } }, "River plant");

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPlantID", id }, { "EBPlantType", "Filtration" } }, "River plant");
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "River plant north" } }, "tabAssociated");
            // Ownership is entered on the associated tab reached in the previous press, and one
            // button3 press saves it together with the renamed description.
            b.Press("button3", new Dictionary<string, string> { { "EBOwnership", "City" } });
            Assert.Contains("The asset was updated.", b.Text);

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPlantID", id } }, "River plant north");
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("City", b.Value("EBOwnership"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WPL"), AssetRegisterSteps.NewUnitId("WPL"), null);
        }
    }
}
