using System;
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Node, through the started site.</summary>
    [Collection("Site")]
    public class WaterNodeTests
    {
        private readonly Site m_Site;

        public WaterNodeTests(Site site) { m_Site = site; }

        private static string NewUnitId() { return "WND-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Create page, Next to the add page, Finish: the status view names the node.</summary>
        private Browser CreateNode(string unitId, string description)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterNodeApplet");
            Assert.EndsWith("/Water/WaterNode/CreateWaterNodeAsset.aspx", b.Url.AbsolutePath);
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", unitId }, { "EBAssetDescription", description }, { "EBArea", "North" } });
            Assert.EndsWith("/Water/WaterNode/WaterNodeAdd.aspx", b.Url.AbsolutePath);
            b.Press("btnFinish", new Dictionary<string, string> { { "EBUnitType", "Junction" } });
            return b;
        }

        [Fact]
        public void CreateStoresTheNodeAndTheStatusOpensIt()
        {
            string id = NewUnitId();
            Browser b = CreateNode(id, "Corner of Elm");
            Assert.Contains("The asset was added.", b.Text);
            Assert.Contains(id, b.Text);
            b.Press("btnOpen");
            Assert.EndsWith("/Water/WaterNode/WaterNodeInfoViewer.aspx", b.Url.AbsolutePath);
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Junction", b.Value("EBUnitType"));
        }

        [Fact]
        public void AnExistingUnitIdGivesIDExistsOnNextFinishAndUpdate()
        {
            string id = NewUnitId();
            CreateNode(id, "first");

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterNodeApplet");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.EndsWith("CreateWaterNodeAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: The unit ID already exists.", b.Text);
            b.Press("btnFinish");
            Assert.EndsWith("CreateWaterNodeAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("The unit ID already exists.", b.Text);

            string other = NewUnitId();
            Browser viewer = CreateNode(other, "second");
            viewer.Press("btnOpen");
            viewer.Press("button3", new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.Contains("EBUnitID: The unit ID already exists.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
        }

        [Fact]
        public void ARequiredUnitIdIsAskedFor()
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterNodeApplet");
            b.Press("btnFinish", new Dictionary<string, string> { { "EBAssetDescription", "no id" } });
            Assert.EndsWith("CreateWaterNodeAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: A value is required.", b.Text);
        }

        /// <summary>Looks the node up by its unit id; the list tab shows it with <paramref name="description"/>; its row opens it.</summary>
        private Browser FindAndOpen(string id, string description)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.LookupWaterNode");
            b.Press("btnSearch", new Dictionary<string, string> { { "EBNodeID", id } });
            Assert.Contains("value=\"List\" class=\"current\"", b.Html);
            Assert.Contains(description, b.Text);
            string key = System.Text.RegularExpressions.Regex.Match(b.Html, "name=\"[^\"]*gdSearch\" value=\"(\\d+)\"").Groups[1].Value;
            b.Press("gdSearch", value: key);
            Assert.EndsWith("/Water/WaterNode/WaterNodeInfoViewer.aspx", b.Url.AbsolutePath);
            return b;
        }

        [Fact]
        public void LookupFindsTheNodeAndOpensIt()
        {
            string id = NewUnitId();
            CreateNode(id, "lookup me");
            Assert.Equal(id, FindAndOpen(id, "lookup me").Value("EBUnitID"));
        }

        [Fact]
        public void TheInfoViewerUpdateKeepsTheChange()
        {
            string id = NewUnitId();
            Browser b = CreateNode(id, "before");
            b.Press("btnOpen");
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "after" } }, "tabComments");
            b.Press("button3", new Dictionary<string, string> { { "EBComments", "checked in spring" } });
            Assert.Contains("The asset was updated.", b.Text);

            Browser again = FindAndOpen(id, "after");
            Assert.Equal("after", again.Value("EBAssetDescription"));
            again.Press("TPViewer", value: "tabComments");
            Assert.Equal("checked in spring", again.Value("EBComments"));
        }

        [Fact]
        public void NextAndPreviousBrowseTheNodes()
        {
            string first = NewUnitId(), second = NewUnitId();
            Browser b = CreateNode(first, "first");
            CreateNode(second, "second");
            b.Press("btnOpen");
            b.Press("button2");
            Assert.NotEqual(first, b.Value("EBUnitID"));
            b.Press("button1");
            Assert.Equal(first, b.Value("EBUnitID"));
            b.Press("button1");
            b.Press("button2");
            Assert.Equal(first, b.Value("EBUnitID"));
        }
    }
}
