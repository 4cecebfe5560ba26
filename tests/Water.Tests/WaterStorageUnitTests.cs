/*
 * Drives the Water Storage Unit screens end to end through the shared site fixture. A unit is
 * created with two sets of field values, then its saved page is opened and checked. It is then
 * found again through lookup, edited and saved, and finally looked up once more by id alone to
 * confirm the edit stuck. The duplicate-id check is handed whole to the steps helper.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Storage Unit, through the started site.</summary>
    [Collection("Site")]
    public class WaterStorageUnitTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterStorageUnitTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterStorageUnit", "WaterStorageUnit", "LookupWaterStorageUnit"); }

        [Fact]
        public void CreateLookUpAndUpdateAStorageUnit()
        {
            string id = AssetRegisterSteps.NewUnitId("WSU");
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "Hill tank" }, { "EBArea", "North" } },
                new Dictionary<string, string> { { "EBUnitType", "Elevated" }, { "EBCapacity", "5000" }, { "ddbCapacityUOM", "GAL" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("5000", b.Value("EBCapacity"));
            Assert.Equal("GAL", b.Value("ddbCapacityUOM"));

            // The lookup filters by EBStorageUnitID and EBStorageUnitType, not the create form's
            // EBUnitID and EBUnitType, and expects the description as first created.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBStorageUnitID", id }, { "EBStorageUnitType", "Elevated" } }, "Hill tank");
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "Hill tank east" } }, "tabComments");
            b.Press("button3", new Dictionary<string, string> { { "EBComments", "repainted" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Finding the unit with only the id and the new description shows the description
            // change made with the tab switch was saved along with the comment.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBStorageUnitID", id } }, "Hill tank east");
            b.Press("TPViewer", value: "tabComments");
            Assert.Equal("repainted", b.Value("EBComments"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WSU"), AssetRegisterSteps.NewUnitId("WSU"), null);
        }
    }
}
