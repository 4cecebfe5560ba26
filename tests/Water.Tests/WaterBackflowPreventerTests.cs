/*
 * Checks the backflow preventer's two-step create, its lookup, tabbed viewer update and duplicate
 * unit-ID refusals through an AssetRegisterSteps helper made for the WaterBackflow applets. The
 * private Create runs both wizard steps and returns the browser on the new preventer's viewer, so
 * tests can keep pressing viewer buttons on it.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Backflow Preventer, through the started site.</summary>
    [Collection("Site")]
    public class WaterBackflowPreventerTests
    {
        private readonly AssetRegisterSteps m_Steps;

        /// <summary>
        /// Helper bound to this asset's applet and lookup names.
        /// </summary>
        public WaterBackflowPreventerTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterBackflow", "WaterBackflow", "LookupWaterBackflow"); }

        /// <summary>Create page, Next, Finish: the new preventer's viewer opens straight away.</summary>
        private Browser Create(string id, string description)
        {
            Browser b = m_Steps.OpenCreate();
            // First step takes the ID, description and area; the second step takes the type and
            // size.
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", description }, { "EBArea", "North" } });
            b.Press("btnFinish", new Dictionary<string, string> { { "EBUnitType", "RPZ" }, { "EBBackflowSize", "2" } });
            m_Steps.AssertViewer(b);
            return b;
        }

        [Fact]
        public void CreateLookUpAndUpdateAPreventer()
        {
            // A fresh unit ID, so repeated runs against the same site don't collide.
            string id = AssetRegisterSteps.NewUnitId("WBF");
            Browser b = Create(id, "at the school");
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBBackflowID", id } }, "at the school");
            // Pressing TPViewer with a tab name as its value switches the viewer's tab.
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("RPZ", b.Value("EBUnitType"));
            Assert.Equal("2", b.Value("EBBackflowSize"));
            // The description edited on the current tab is posted with the tab switch. The later
            // button3 update saves it along with the comment, and the lookup below finds the
            // preventer by the new description.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "at the old school" } }, "tabComments");
            b.Press("button3", new Dictionary<string, string> { { "HTMLComments1", "tested in May" } });
            Assert.Contains("The asset was updated.", b.Text);

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBBackflowID", id } }, "at the old school");
            b.Press("TPViewer", value: "tabComments");
            Assert.Equal("tested in May", b.Value("HTMLComments1"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefusedOnNextFinishAndUpdate()
        {
            string id = AssetRegisterSteps.NewUnitId("WBF");
            Create(id, "first");
            Browser b = m_Steps.OpenCreate();
            // The lower-cased ID is still refused, so the duplicate check ignores case.
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id.ToLowerInvariant() } });
            Assert.EndsWith("CreateWaterBackflowAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: The unit ID already exists.", b.Text);
            // Finish on the create page is refused too, and the browser stays there.
            b.Press("btnFinish");
            Assert.EndsWith("CreateWaterBackflowAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("The unit ID already exists.", b.Text);

            Browser viewer = Create(AssetRegisterSteps.NewUnitId("WBF"), "second");
            // Updating another preventer to the existing ID is refused and nothing is saved.
            viewer.Press("button3", new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.Contains("EBUnitID: The unit ID already exists.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
            AssetRegisterSteps.AnEmptyUnitIdIsRefusedByUpdate(viewer);
        }
    }
}
