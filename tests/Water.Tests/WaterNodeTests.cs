/*
 * Exercises the Water Node pages through the shared AssetRegisterSteps and a local CreateNode that
 * fixes area North and type Junction. The tests cover creating and opening a node, refusing a
 * duplicate or missing unit id, saving an edit from the info viewer, and paging between records.
 * CreateNode returns the status view, so callers go through Open before they read viewer fields.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Node, through the started site.</summary>
    [Collection("Site")]
    public class WaterNodeTests
    {
        private readonly AssetRegisterSteps m_Steps;

        public WaterNodeTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterNode", "WaterNode", "LookupWaterNode"); }

        /// <summary>Create page, Next to the add page, Finish: the status view names the node.</summary>
        private Browser CreateNode(string unitId, string description)
        {
            // The tests read EBArea back from the viewer's default tab and EBUnitType from its
            // Structural tab.
            return m_Steps.Create(new Dictionary<string, string> { { "EBUnitID", unitId }, { "EBAssetDescription", description }, { "EBArea", "North" } },
                new Dictionary<string, string> { { "EBUnitType", "Junction" } });
        }

        [Fact]
        public void CreateStoresTheNodeAndTheStatusOpensIt()
        {
            string id = AssetRegisterSteps.NewUnitId("WND");
            Browser b = m_Steps.Open(CreateNode(id, "Corner of Elm"));
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Junction", b.Value("EBUnitType"));
        }

        [Fact]
        public void AnExistingUnitIdGivesIDExistsOnNextFinishAndUpdate()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WND"), AssetRegisterSteps.NewUnitId("WND"), null);
        }

        [Fact]
        public void ARequiredUnitIdIsAskedFor()
        {
            Browser b = m_Steps.OpenCreate();
            // Finish is pressed on the create page with no unit id; the page stays put and names
            // the required field.
            b.Press("btnFinish", new Dictionary<string, string> { { "EBAssetDescription", "no id" } });
            Assert.EndsWith("CreateWaterNodeAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: A value is required.", b.Text);
        }

        [Fact]
        public void TheInfoViewerUpdateKeepsTheChange()
        {
            string id = AssetRegisterSteps.NewUnitId("WND");
            Browser b = m_Steps.Open(CreateNode(id, "before"));
            // The description edit is carried into the Comments tab, and button3 then saves it
            // along with the comment.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "after" } }, "tabComments");
            b.Press("button3", new Dictionary<string, string> { { "EBComments", "checked in spring" } });
            Assert.Contains("The asset was updated.", b.Text);

            // The lookup searches by the new description, so finding the row at all shows the edit
            // was stored.
            Browser again = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBNodeID", id } }, "after");
            Assert.Equal("after", again.Value("EBAssetDescription"));
            again.Press("TPViewer", value: "tabComments");
            Assert.Equal("checked in spring", again.Value("EBComments"));
        }

        [Fact]
        public void NextAndPreviousBrowseTheNodes()
        {
            // Two nodes are created back to back, but only the first one's browser is opened, so
            // the viewer starts on the first node.
            string first = AssetRegisterSteps.NewUnitId("WND"), second = AssetRegisterSteps.NewUnitId("WND");
            Browser b = CreateNode(first, "first");
            CreateNode(second, "second");
            m_Steps.Open(b);
            // button2 must leave the first node for another record, and button1 must bring it
            // back.
            b.Press("button2");
            Assert.NotEqual(first, b.Value("EBUnitID"));
            b.Press("button1");
            Assert.Equal(first, b.Value("EBUnitID"));
            // The reverse pair, button1 then button2, must also land back on the first node.
            b.Press("button1");
            b.Press("button2");
            Assert.Equal(first, b.Value("EBUnitID"));
        }
    }
}
