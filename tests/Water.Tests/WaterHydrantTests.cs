/*
 * Checks the hydrant's two-step create, its link to a water main, lookup and duplicate unit-ID
 * refusals. CreateHydrant uses a new browser each call and asserts the page reached at each step.
 * It returns on the add-result page, so callers press btnOpen to reach the viewer. Mains come from
 * WaterMainTests.CreateMain, whose browser stays on the main's viewer so its tabs can be reloaded
 * after the hydrant changes.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Hydrant, through the started site.</summary>
    [Collection("Site")]
    public class WaterHydrantTests
    {
        private readonly Site m_Site;

        public WaterHydrantTests(Site site) { m_Site = site; }

        /// <summary>Create page (at 7 Mill Road), Next to the add page (the main fed from <paramref name="mainFrom"/>), Finish.</summary>
        internal static Browser CreateHydrant(Site site, string id, string mainFrom)
        {
            // Each call gets its own browser and session.
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterHydrantApplet");
            Assert.EndsWith("/Water/WaterHydrant/CreateWaterHydrantAsset.aspx", b.Url.AbsolutePath);
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "by the school" }, { "uccAddress", "7 Mill Road" } });
            Assert.EndsWith("/Water/WaterHydrant/WaterHydrantAdd.aspx", b.Url.AbsolutePath);
            // The add page offers a Feet option in its unit list.
            Assert.Contains("<option value=\"FT\">Feet</option>", b.Html);
            // ACWaterMain takes the main's from-node ID; an empty string leaves the hydrant
            // without a main.
            b.Press("btnFinish", new Dictionary<string, string> { { "ACWaterMain", mainFrom }, { "EBUnitType", "Dry barrel" } });
            return b;
        }

        [Fact]
        public void AHydrantOnAMainShowsInTheMainsAffectedHydrantsAndItsViewerShowsTheMain()
        {
            string from, to;
            // main stays on the main's viewer for the check at the end.
            Browser main = WaterMainTests.CreateMain(m_Site, out from, out to);
            string id = AssetRegisterSteps.NewUnitId("WHY");
            Browser b = CreateHydrant(m_Site, id, from);
            Assert.Contains("The asset was added.", b.Text);
            Assert.Contains(id, b.Text);

            b.Press("btnOpen");
            Assert.EndsWith("/Water/WaterHydrant/WaterHydrantInfoViewer.aspx", b.Url.AbsolutePath);
            Assert.Equal("by the school", b.Value("EBAssetDescription"));
            Assert.Equal("7 Mill Road", b.Value("uccAddress"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Dry barrel", b.Value("EBUnitType"));
            Assert.Contains("<option value=\"FT\">Feet</option>", b.Html);
            b.Press("TPViewer", value: "tabAffectedMains");
            // Grid flattens the table to text, so the affected main shows as its two end nodes,
            // each labelled "Water Node".
            Assert.Contains("Water Node " + from + " Water Node " + to, WaterMainTests.Grid(b, "gdAffectedWaterMains"));

            // Reloading the tab on the main's browser picks up the hydrant added since that page
            // was loaded.
            main.Press("TPViewer", value: "tabAffectedHydrants");
            Assert.Contains(id + " 7 Mill Road", WaterMainTests.Grid(main, "gdAffectedHydrants"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefusedOnNextAndFinish()
        {
            string from, to;
            WaterMainTests.CreateMain(m_Site, out from, out to);
            string id = AssetRegisterSteps.NewUnitId("WHY");
            Browser viewer = CreateHydrant(m_Site, id, from);
            viewer.Press("btnOpen");
            // The viewer also refuses an empty unit ID before the duplicate checks below.
            AssetRegisterSteps.AnEmptyUnitIdIsRefusedByUpdate(viewer);

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterHydrantApplet");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.EndsWith("CreateWaterHydrantAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: The unit ID already exists.", b.Text);
            // Finish pressed from the refused create page is refused too, and no hydrant is added.
            b.Press("btnFinish");
            Assert.Contains("The unit ID already exists.", b.Text);
            Assert.DoesNotContain("The asset was added.", b.Text);
        }

        [Fact]
        public void LookupFindsTheHydrantAndOpensIt()
        {
            string from, to;
            Browser main = WaterMainTests.CreateMain(m_Site, out from, out to);
            string id = AssetRegisterSteps.NewUnitId("WHY");
            // Created with no main, so the main is first set from the viewer below.
            CreateHydrant(m_Site, id, "");
            Browser b = new AssetRegisterSteps(m_Site, "WaterHydrant", "WaterHydrant", "LookupWaterHydrant").FindAndOpen(
                new Dictionary<string, string> { { "EBHydrantID", id } }, "by the school");
            Assert.Equal(id, b.Value("EBUnitID"));
            // The viewer's Water main box takes the main by its from ID.
            b.Press("TPViewer", value: "tabAssociated");
            b.Press("button3", new Dictionary<string, string> { { "ACWaterMain", from } });
            Assert.Contains("The asset was updated.", b.Text);
            // The main's affected-hydrants tab now lists the hydrant linked through the viewer.
            main.Press("TPViewer", value: "tabAffectedHydrants");
            Assert.Contains(id, WaterMainTests.Grid(main, "gdAffectedHydrants"));
        }
    }
}
