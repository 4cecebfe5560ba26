/*
 * Runs the Water Well screens through the shared site. A well is created with district, type,
 * depth and pumping time with their units, then checked on the opened asset and its structural
 * tab. It is then found, renamed and given a service status, and found by id once more to read
 * that status back. The duplicate-id check is handed whole to the steps helper.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Well, through the started site.</summary>
    [Collection("Site")]
    public class WaterWellTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterWellTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterWell", "WaterWell", "LookupWaterWell"); }

        [Fact]
        public void CreateLookUpAndUpdateAWell()
        {
            string id = AssetRegisterSteps.NewUnitId("WELL");
            Browser b = m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "Field well" }, { "EBDistrict", "East" } },
                new Dictionary<string, string> { { "EBUnitType", "Drilled" }, { "EBWellDepth", "120" }, { "ddbWellDepthUOM", "M" }, { "EBPumpingTime", "6" }, { "ddbPumpingTimeUOM", "HR" } }));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("East", b.Value("EBDistrict"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("120", b.Value("EBWellDepth"));
            Assert.Equal("M", b.Value("ddbWellDepthUOM"));
            Assert.Equal("HR", b.Value("ddbPumpingTimeUOM"));

            // The lookup uses EBWellID and EBWellType as filters, and the expected text is the
            // description as created, before the rename below.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBWellID", id }, { "EBWellType", "Drilled" } }, "Field well");
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "Field well 2" } }, "tabAssociated");
            b.Press("button3", new Dictionary<string, string> { { "EBServiceStatus", "Standby" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Finding the well under the new description with the id alone confirms that one
            // button3 press saved both the rename and the status.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBWellID", id } }, "Field well 2");
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("Standby", b.Value("EBServiceStatus"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WELL"), AssetRegisterSteps.NewUnitId("WELL"), null);
        }
    }
}
