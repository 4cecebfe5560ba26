/*
 * Runs the Water Miscellaneous asset through one AssetRegisterSteps that holds this type's page
 * names. A record is created and opened, found again by EBMiscID, edited across two tabs and
 * saved. It is then found by its new description to check that the edit stayed. The second test
 * hands the duplicate id check to the same steps.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Miscellaneous, through the started site.</summary>
    [Collection("Site")]
    public class WaterMiscellaneousTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterMiscellaneousTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterMiscellaneous", "WaterMiscellaneous", "LookupWaterMiscellaneous"); }

        [Fact]
        public void CreateLookUpAndUpdate()
        {
            string id = AssetRegisterSteps.NewUnitId("WMS");
            // Create returns the status view and Open moves on to the info viewer, whose default
            // tab shows the id and area.
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "by the river" }, { "EBArea", "North" } },
                new Dictionary<string, string> { { "EBUnitType", "Type A" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBMiscID", id } }, "by the river");
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Type A", b.Value("EBUnitType"));
            // The description edit is posted while switching to Associated, and button3 saves it
            // together with the ownership.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "by the new river" } }, "tabAssociated");
            b.Press("button3", new Dictionary<string, string> { { "EBOwnership", "City" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Finding the row by the new description shows the description change was stored.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBMiscID", id } }, "by the new river");
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("City", b.Value("EBOwnership"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WMS"), AssetRegisterSteps.NewUnitId("WMS"), null);
        }
    }
}
