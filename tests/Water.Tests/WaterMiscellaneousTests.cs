using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Miscellaneous, through the started site.</summary>
    [Collection("Site")]
    public class WaterMiscellaneousTests
    {
        private readonly AssetRegister m_Jobs;

        public WaterMiscellaneousTests(Site site) { m_Jobs = new AssetRegister(site, "WaterMiscellaneous", "EBMiscID"); }

        /// <summary>Finish stores it; the status view names it and its Open shows it.</summary>
        private Browser CreateAndOpen(string id, string description)
        {
            Browser b = m_Jobs.Create(id, description, new Dictionary<string, string> { { "EBUnitType", "Type A" } });
            Assert.Contains("The asset was added.", b.Text);
            Assert.Contains(id, b.Text);
            b.Press("btnOpen");
            Assert.EndsWith(m_Jobs.Viewer, b.Url.AbsolutePath);
            return b;
        }

        [Fact]
        public void CreateLookUpAndUpdate()
        {
            string id = AssetRegister.NewUnitId("WMS");
            Browser b = CreateAndOpen(id, "by the river");
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            Browser viewer = m_Jobs.FindAndOpen(id, "by the river");
            viewer.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Type A", viewer.Value("EBUnitType"));
            m_Jobs.Update(viewer, "tabAssociated", "EBOwnership", "City", "by the new river");

            Browser again = m_Jobs.FindAndOpen(id, "by the new river");
            again.Press("TPViewer", value: "tabAssociated");
            Assert.Equal("City", again.Value("EBOwnership"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefusedOnNextFinishAndUpdate()
        {
            m_Jobs.RefusesADuplicateUnitId(id => CreateAndOpen(id, "second"));
        }
    }
}
