using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Water.Tests
{
    /// <summary>The steps of one asset type's register (JOBS.md A1 to A3) as a person takes them from the home page.</summary>
    public class AssetRegisterSteps
    {
        private const string Ns = "Welririx.AssetManagement.Water.";
        private readonly Site m_Site;
        private readonly string m_Folder, m_Applet, m_Lookup, m_CreatePage, m_AddPage, m_ViewerPage;

        /// <param name="folder">The view folder under Water/.</param>
        /// <param name="asset">The name in the create applet, create and add pages and info viewer page.</param>
        /// <param name="lookup">The lookup applet.</param>
        public AssetRegisterSteps(Site site, string folder, string asset, string lookup)
        {
            m_Site = site;
            // With folder "X" and asset "Y", the pages are checked as
            // "/Water/X/CreateYAsset.aspx", "/Water/X/YAdd.aspx" and "/Water/X/YInfoViewer.aspx".
            m_Folder = "/Water/" + folder + "/";
            m_Applet = Ns + asset + "Applet";
            m_Lookup = Ns + lookup;
            m_CreatePage = "Create" + asset + "Asset.aspx";
            m_AddPage = asset + "Add.aspx";
            m_ViewerPage = asset + "InfoViewer.aspx";
        }

        /// <summary>
        /// Eight hex digits of a new GUID, so "WM" gives something like "WM-3f2a9c1b". Runs against
        /// the same database then rarely repeat a unit id, which the create pages would refuse.
        /// </summary>
        public static string NewUnitId(string prefix) { return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public Browser OpenCreate()
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(m_Applet);
            // The folder is part of the check, so a page of the same name under another folder
            // fails.
            Assert.EndsWith(m_Folder + m_CreatePage, b.Url.AbsolutePath);
            return b;
        }

        /// <summary>Create page, Next to the add page, Finish: the status view names the asset.</summary>
        public Browser Create(Dictionary<string, string> create, Dictionary<string, string> add)
        {
            Browser b = OpenCreate();
            b.Press("btnNext", create);
            Assert.EndsWith(m_Folder + m_AddPage, b.Url.AbsolutePath);
            b.Press("btnFinish", add);
            Assert.Contains("The asset was added.", b.Text);
            Assert.Contains(create["EBUnitID"], b.Text);
            return b;
        }

        /// <summary>The status view's Open shows the stored asset in its info viewer.</summary>
        public Browser Open(Browser status)
        {
            status.Press("btnOpen");
            AssertViewer(status);
            return status;
        }

        public void AssertViewer(Browser b) { Assert.EndsWith(m_Folder + m_ViewerPage, b.Url.AbsolutePath); }

        /// <summary>Searches with the lookup's fields; the list tab shows <paramref name="expected"/>; the one row opens the info viewer.</summary>
        public Browser FindAndOpen(Dictionary<string, string> search, string expected)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(m_Lookup);
            b.Press("btnSearch", search);
            // The search must switch the view to its List tab, which is marked as current.
            Assert.Contains("value=\"List\" class=\"current\"", b.Html);
            Assert.Contains(expected, b.Text);
            // Captures the value of each gdSearch row input. Single then requires the search to
            // match exactly one asset, so the search fields must pick out one unit.
            MatchCollection rows = Regex.Matches(b.Html, "name=\"[^\"]*gdSearch\" value=\"(\\d+)\"");
            Assert.Single(rows);
            b.Press("gdSearch", value: rows[0].Groups[1].Value);
            AssertViewer(b);
            return b;
        }

        /// <summary>App_Data/schema.sql gives meters, components, valves and registers a location of two positions at 2 Reservoir Road.
        /// At position 1, no location values typed, Finish offers it and Yes takes it; at position 2, an area typed, the second
        /// pop-up's first button keeps the area and fills the blanks from the location.</summary>
        public void TakesTheLocationAtTheReservoir(string prefix, string location)
        {
            foreach (string position in new[] { "1", "2" })
            {
                Browser b = OpenCreate();
                b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", NewUnitId(prefix) }, { "uccAddress", "2 Reservoir Road" }, { "EBPosition", position }, { "EBArea", position == "1" ? "" : "Lower" } });
                b.Press("btnFinish");
                // The type of pop-up depends on whether an area was typed: none at position 1,
                // "Lower" at position 2.
                Assert.EndsWith(position == "1" ? "/AssetLocationPopup.aspx" : "/AssetLocationPopup2.aspx", b.Url.AbsolutePath);
                b.Press(position == "1" ? "btnYes" : "btnButton1");
                Open(b);
                // At position 1 the area comes from the location. At position 2 the typed area is
                // kept, while the location field is still filled in.
                Assert.Equal(position == "1" ? "Reservoir" : "Lower", b.Value("EBArea"));
                Assert.Equal(location, b.Value("EBLocation"));
            }
        }

        /// <summary>The viewer's Components tab: component types added to its grid are kept by Update; one removed is gone for good.</summary>
        public void ComponentTypesAreAddedAndRemoved(Browser b, Dictionary<string, string> search, string expected)
        {
            b.Press("TPViewer", value: "tabComponents");
            foreach (string type in new[] { "FILTER", "PUMP" })
                b.Press("gdComponents", new Dictionary<string, string> { { "gdComponents$gcComponentType", type } }, "$add");
            // button3 is the viewer's Update. Without it, the added types would not be stored.
            b.Press("button3");
            Assert.Contains("The asset was updated.", b.Text);
            // Reopens through the lookup, so the grid shows what was stored and not what the page
            // still holds.
            b = FindAndOpen(search, expected);
            b.Press("TPViewer", value: "tabComponents");
            // Requires both types to appear side by side in the order they were added.
            Assert.Contains("FILTER PUMP", WaterMainTests.Grid(b, "gdComponents"));
            // Row 0 is FILTER, as the check above shows. Update is not pressed before reopening,
            // so the removal has to be stored by the grid action itself.
            b.Press("gdComponents", new Dictionary<string, string> { { "gdComponents$row", "0" } }, "$remove");
            b = FindAndOpen(search, expected);
            b.Press("TPViewer", value: "tabComponents");
            Assert.Contains("PUMP", WaterMainTests.Grid(b, "gdComponents"));
            Assert.DoesNotContain("FILTER", WaterMainTests.Grid(b, "gdComponents"));
        }

        /// <summary>A unit id that another asset of the type has is refused on Next and Finish, and by the viewer's Update.</summary>
        public void AnExistingUnitIdIsRefused(string id, string other, Dictionary<string, string> add)
        {
            var existing = new Dictionary<string, string> { { "EBUnitID", id } };
            // Stores an asset with the id, so every later use of the id clashes.
            Create(existing, add);

            Browser b = OpenCreate();
            b.Press("btnNext", existing);
            // The page must stay on the create page and not move on to the add page.
            Assert.EndsWith(m_CreatePage, b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: The unit ID already exists.", b.Text);
            // Finish sends the form as it stands, which still holds the duplicate id.
            b.Press("btnFinish");
            Assert.EndsWith(m_CreatePage, b.Url.AbsolutePath);
            Assert.Contains("The unit ID already exists.", b.Text);

            // A second asset with its own id gives a viewer whose Update can clash with the first
            // asset's id.
            Browser viewer = Open(Create(new Dictionary<string, string> { { "EBUnitID", other } }, add));
            viewer.Press("button3", existing);
            Assert.Contains("EBUnitID: The unit ID already exists.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
            // Reuses the same viewer after the refused Update, so the empty id is checked on a
            // page that is already showing an error.
            AnEmptyUnitIdIsRefusedByUpdate(viewer);
        }

        public static void AnEmptyUnitIdIsRefusedByUpdate(Browser viewer)
        {
            viewer.Press("button3", new Dictionary<string, string> { { "EBUnitID", "" } });
            Assert.Contains("EBUnitID: A value is required.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
        }
    }
}
