using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Backflow Preventer, through the started site.</summary>
    [Collection("Site")]
    public class WaterBackflowPreventerTests
    {
        private readonly AssetRegister m_Jobs;

        public WaterBackflowPreventerTests(Site site) { m_Jobs = new AssetRegister(site, "WaterBackflow", "EBBackflowID"); }

        /// <summary>Finish opens the new preventer's viewer straight away.</summary>
        private Browser Create(string id, string description)
        {
            Browser b = m_Jobs.Create(id, description, new Dictionary<string, string> { { "EBUnitType", "RPZ" }, { "EBBackflowSize", "2" } });
            Assert.EndsWith(m_Jobs.Viewer, b.Url.AbsolutePath);
            return b;
        }

        [Fact]
        public void CreateLookUpAndUpdateAPreventer()
        {
            string id = AssetRegister.NewUnitId("WBF");
            Browser b = Create(id, "at the school");
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            Browser viewer = m_Jobs.FindAndOpen(id, "at the school");
            viewer.Press("TPViewer", value: "tabStructural");
            Assert.Equal("RPZ", viewer.Value("EBUnitType"));
            Assert.Equal("2", viewer.Value("EBBackflowSize"));
            m_Jobs.Update(viewer, "tabComments", "HTMLComments1", "tested in May", "at the old school");

            Browser again = m_Jobs.FindAndOpen(id, "at the old school");
            again.Press("TPViewer", value: "tabComments");
            Assert.Equal("tested in May", again.Value("HTMLComments1"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefusedOnNextFinishAndUpdate()
        {
            m_Jobs.RefusesADuplicateUnitId(id => Create(id, "second"));
        }
    }
}
