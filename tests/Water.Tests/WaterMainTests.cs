/*
 * Checks water mains, which are named by their two end nodes. The static helpers create nodes,
 * fill the two-step create wizard with both end points typed as water nodes, and open the new
 * main's viewer; the hydrant and component tests reuse them. Tests cover the same-end-point and
 * repeat-main refusals, parallel line numbers, condition inspections, lookup after moving an end,
 * and the affected-main, valve and storage-unit tabs with their add, search, select and remove
 * steps. Grid pulls one table's text out of the current page for those checks.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 and F for the Water Main, through the started site.</summary>
    [Collection("Site")]
    public class WaterMainTests
    {
        /// <summary>
        /// Posted in the ACMainFrom_ddl and ACMainTo_ddl type lists, and expected back from
        /// ACMainTo_ddl in the viewer.
        /// </summary>
        private const string WaterNodeType = "43";
        private readonly Site m_Site;

        public WaterMainTests(Site site) { m_Site = site; }

        internal static string CreateNode(Site site)
        {
            string id = AssetRegisterSteps.NewUnitId("WND");
            // A node needs only its unit ID; null means no inputs for the second step.
            new AssetRegisterSteps(site, "WaterNode", "WaterNode", "LookupWaterNode").Create(new Dictionary<string, string> { { "EBUnitID", id } }, null);
            return id;
        }

        /// <summary>The create view with both end points (water nodes) filled, Next pressed.</summary>
        internal static Browser NextFromCreate(Site site, string from, string to, string parallelLine = "", string description = "")
        {
            // Returns right after Next without checking where it landed, so callers can assert
            // either the add page or the refusal.
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterMainApplet");
            Assert.EndsWith("/Water/WaterMain/CreateWaterMainAsset.aspx", b.Url.AbsolutePath);
            b.Press("btnNext", new Dictionary<string, string> {
                { "ACMainFrom_ddl", WaterNodeType }, { "ACMainFrom", from }, { "ACMainTo_ddl", WaterNodeType }, { "ACMainTo", to },
                { "EBParLineNo", parallelLine }, { "EBAssetDescription", description } });
            return b;
        }

        /// <summary>A main between two new nodes; the browser is on its info viewer.</summary>
        internal static Browser CreateMain(Site site, out string from, out string to, string description = "")
        {
            from = CreateNode(site);
            to = CreateNode(site);
            Browser b = NextFromCreate(site, from, to, "", description);
            Assert.EndsWith("/Water/WaterMain/WaterMainAdd.aspx", b.Url.AbsolutePath);
            b.Press("btnFinish", new Dictionary<string, string> { { "EBUnitType", "Distribution" }, { "EBDiameter", "8" } });
            Assert.Contains("The asset was added.", b.Text);
            // The add result names the main by its end nodes, as "WND <from> To WND <to>".
            Assert.Contains("WND " + from + " To WND " + to, b.Text);
            b.Press("btnOpen");
            Assert.EndsWith("/Water/WaterMain/WaterMainInfoViewer.aspx", b.Url.AbsolutePath);
            return b;
        }

        internal static string Grid(Browser b, string id)
        {
            // Finds the first table whose id ends with the given id and takes it lazily up to the
            // first </table>. It then replaces tags with spaces and collapses whitespace. For
            // example, "<table id=\"x_gd\"><tr><td>A</td><td>B</td></tr></table>" gives " A B ".
            Match m = Regex.Match(b.Html, "<table id=\"[^\"]*" + id + "\">.*?</table>", RegexOptions.Singleline);
            Assert.True(m.Success, "the view has the grid " + id);
            return Regex.Replace(Regex.Replace(m.Value, "<[^>]+>", " "), "\\s+", " ");
        }

        [Fact]
        public void CreateBetweenTwoNodesStoresTheMainAndItsViewerShowsIt()
        {
            string from, to;
            Browser b = CreateMain(m_Site, out from, out to, "Elm Street main");
            Assert.Equal(from, b.Value("ACMainFrom"));
            Assert.Equal(to, b.Value("ACMainTo"));
            Assert.Equal(WaterNodeType, b.Value("ACMainTo_ddl"));
            Assert.Equal("Elm Street main", b.Value("EBAssetDescription"));
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Distribution", b.Value("EBUnitType"));
            Assert.Contains("<option value=\"FT\">Feet</option>", b.Html);
            // Opening the viewer applet with the from-node ID finds the main, and its to end
            // matches.
            Assert.Equal(to, WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMainInfoViewerApplet", from).Value("ACMainTo"));
        }

        [Fact]
        public void SameEndPointsAndAnExistingMainEachGiveTheirMessage()
        {
            string from, to;
            CreateMain(m_Site, out from, out to);

            // Equal end points are refused on Next.
            Browser same = NextFromCreate(m_Site, from, from);
            Assert.EndsWith("CreateWaterMainAsset.aspx", same.Url.AbsolutePath);
            Assert.Contains("The main's from and to end points are the same asset.", same.Text);

            // Repeating both end points counts as an existing unit ID; a parallel line number of
            // "2" makes the main distinct, and it shows with "#2".
            Browser again = NextFromCreate(m_Site, from, to);
            Assert.EndsWith("CreateWaterMainAsset.aspx", again.Url.AbsolutePath);
            Assert.Contains("The unit ID already exists.", again.Text);
            again.Press("btnFinish");
            Assert.Contains("The unit ID already exists.", again.Text);
            Assert.DoesNotContain("The asset was added.", again.Text);

            Browser parallel = NextFromCreate(m_Site, from, to, "2");
            Assert.EndsWith("WaterMainAdd.aspx", parallel.Url.AbsolutePath);
            parallel.Press("btnFinish");
            Assert.Contains("WND " + from + " To WND " + to + " #2", parallel.Text);
        }

        /// <summary>The condition inspection opened from the home page takes the main by its from ID, which its from node has too.</summary>
        [Fact]
        public void AConditionInspectionIsAddedForTheMainOfItsFromId()
        {
            string from, to;
            CreateMain(m_Site, out from, out to);
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WMNCreateConditionInspectionApplet");
            // The inspection's ACAsset takes the from-node ID, and the message repeats it.
            b.Press("saveButton", new Dictionary<string, string> { { "ACAsset", from }, { "ebInspectionDate", "2026-05-07" }, { "ebCondition", "Fair" } });
            Assert.Contains("The condition inspection of " + from + " was added.", b.Text);
        }

        [Fact]
        public void LookupFindsTheMainAndOpensIt()
        {
            string from, to, moved = CreateNode(m_Site);
            Browser v = CreateMain(m_Site, out from, out to, "look me up");
            // Moves the main's from end to a new node.
            v.Press("button3", new Dictionary<string, string> { { "ACMainFrom", moved } });
            Assert.Contains("The asset was updated.", v.Text);
            Browser b = new AssetRegisterSteps(m_Site, "WaterMain", "WaterMain", "LookupWaterMain").FindAndOpen(
                new Dictionary<string, string> { { "ACMainFrom_ddl", WaterNodeType }, { "ACMainFrom", moved } }, "look me up");
            Assert.Equal(to, b.Value("ACMainTo"));
        }

        [Fact]
        public void AnAffectedMainPickedInTheViewerShowsInItsTabAndCanBeRemoved()
        {
            string from, to, otherFrom, otherTo, moved = CreateNode(m_Site);
            // The other main's from end is moved, so its original end points no longer find it.
            CreateMain(m_Site, out otherFrom, out otherTo, "the other main").Press("button3", new Dictionary<string, string> { { "ACMainFrom", moved } });
            Browser b = CreateMain(m_Site, out from, out to);
            b.Press("TPViewer", value: "tabAffectedWaterMains");
            // A new main lists itself among its affected mains.
            Assert.Contains(from, Grid(b, "gdAffectedWaterMains"));
            Assert.DoesNotContain(otherFrom, Grid(b, "gdAffectedWaterMains"));

            b.Press("btnAddAffectedWaterMain");
            // Searching by the other main's original end points finds nothing.
            b.Press("btnSearch", new Dictionary<string, string> { { "ACMainFrom_ddl", WaterNodeType }, { "ACMainFrom", otherFrom }, { "ACMainTo_ddl", WaterNodeType }, { "ACMainTo", otherTo } });
            Assert.DoesNotContain("the other main", Grid(b, "gdSearch"));
            b.Press("btnClear");
            // Clear empties all four end-point fields, so their concatenation is "".
            Assert.Equal("", b.Value("ACMainFrom") + b.Value("ACMainFrom_ddl") + b.Value("ACMainTo") + b.Value("ACMainTo_ddl"));
            b.Press("btnSearch", new Dictionary<string, string> { { "ACMainFrom_ddl", WaterNodeType }, { "ACMainFrom", moved } });
            Assert.Contains("the other main", Grid(b, "gdSearch"));
            b.Press("btnSelect", new Dictionary<string, string> { { "gdSearch$row", "0" } });
            Assert.EndsWith("/Water/WaterMain/WaterMainInfoViewer.aspx", b.Url.AbsolutePath);
            // After selection the browser is back on the viewer, and the picked main shows under
            // its new from node.
            Assert.Contains(moved + " Water Node " + otherTo, Grid(b, "gdAffectedWaterMains"));

            // Row 0 is the main itself, which cannot be removed; row 1 is the picked main and is
            // removed.
            b.Press("gdAffectedWaterMains", new Dictionary<string, string> { { "gdAffectedWaterMains$row", "0" } }, "$remove");
            Assert.Contains("A main cannot be removed from the mains it affects.", b.Text);
            b.Press("gdAffectedWaterMains", new Dictionary<string, string> { { "gdAffectedWaterMains$row", "1" } }, "$remove");
            Assert.DoesNotContain(moved, Grid(b, "gdAffectedWaterMains"));
            Assert.Contains(from, Grid(b, "gdAffectedWaterMains"));
        }

        /// <summary>A valve (a storage unit) picked by its description shows with it in the tab; Remove takes it off at once.</summary>
        [Theory]
        [InlineData("WaterValve", "WV", "tabShutOffValves", "btnAddShutOffValve", "gdShutOffValve")]
        [InlineData("WaterStorageUnit", "WSU", "tabStorageUnits", "btnAddStorageUnit", "gdStorageUnit")]
        public void AValveOrStorageUnitPickedByItsDescriptionShowsInItsTabUntilRemoved(string asset, string prefix, string tab, string add, string grid)
        {
            // Runs once for a valve and once for a storage unit, each with its own prefix, tab,
            // add button and grid; the description is "by " plus the fresh ID.
            string unit = AssetRegisterSteps.NewUnitId(prefix), description = "by " + unit;
            new AssetRegisterSteps(m_Site, asset, asset, "Lookup" + asset).Create(
                new Dictionary<string, string> { { "EBUnitID", unit }, { "EBAssetDescription", description } }, new Dictionary<string, string> { { "EBUnitType", "Gate" } });
            string from, to;
            Browser b = CreateMain(m_Site, out from, out to);
            b.Press("TPViewer", value: tab);
            // A new main's tab doesn't list the unit yet.
            Assert.DoesNotContain(unit, Grid(b, grid));

            b.Press(add);
            b.Press("btnSearch", new Dictionary<string, string> { { "ebDescription", description } });
            Assert.Contains(unit + " " + description, Grid(b, "gdSearch"));
            b.Press("btnSelect", new Dictionary<string, string> { { "gdSearch$row", "0" } });
            Assert.EndsWith("/Water/WaterMain/WaterMainInfoViewer.aspx", b.Url.AbsolutePath);
            Assert.Contains(unit + " " + description, Grid(b, grid));

            // Only for a valve: a hydrant on the same main lists it in its Valves tab.
            if (prefix == "WV")
            {
                Browser h = WaterHydrantTests.CreateHydrant(m_Site, AssetRegisterSteps.NewUnitId("WHY"), from);
                h.Press("btnOpen");
                h.Press("TPViewer", value: "tabValves");
                Assert.Contains(unit, Grid(h, "gdValves"));
            }
            // Removing row 0 takes the unit off the tab straight away.
            b.Press(grid, new Dictionary<string, string> { { grid + "$row", "0" } }, "$remove");
            Assert.DoesNotContain(unit, Grid(b, grid));
        }
    }
}
