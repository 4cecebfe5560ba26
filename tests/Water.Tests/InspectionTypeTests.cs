/*
 * Creates inspection types through each asset type's inspection type applet and checks that they
 * are kept. CreateType goes from the list to New, fills the info page and saves, which lands on
 * the type's view. Reopen then starts a new session, finds the type's row in the list's HTML and
 * opens it, so each check reads stored data rather than the creating session's pages. The water
 * main fact adds a detail page, an index, a component, an observation and a severity, then reopens
 * the type to find them all. The theory shows that a type can be created and reopened for each of
 * fourteen prefixes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md C: inspection types with their parts, through the started site.</summary>
    [Collection("Site")]
    public class InspectionTypeTests
    {
        /// <summary>
        /// The shared site from the "Site" collection fixture.
        /// </summary>
        private readonly Site m_Site;

        public InspectionTypeTests(Site site) { m_Site = site; }

        private static string Applet(string prefix) { return "Welririx.AssetManagement.Water." + prefix + "InspectionTypeApplet"; }

        /// <summary>The asset type's inspection types, New, code and description, Save: the type's view shows it.</summary>
        private Browser CreateType(string prefix, string code, string description)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet(prefix));
            Assert.EndsWith("/AssetManagementApplet/InspectionTypes.aspx", b.Url.AbsolutePath);
            // New leads to ServiceInspTypeInfo.aspx, and Save then leads to InspectionType.aspx,
            // so each page in the chain is asserted before the next post.
            b.Press("btnNew");
            Assert.EndsWith("/AssetManagementApplet/ServiceInspTypeInfo.aspx", b.Url.AbsolutePath);
            b.Press("btnSave", new Dictionary<string, string> { { "EBCode", code }, { "EBDescription", description } });
            Assert.EndsWith("/AssetManagementApplet/InspectionType.aspx", b.Url.AbsolutePath);
            Assert.Contains("Code: " + code, b.Text);
            return b;
        }

        /// <summary>Opens the type from a new session's list, where it shows with <paramref name="description"/>.</summary>
        private Browser Reopen(string prefix, string code, string description)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet(prefix));
            Assert.Contains(code + " " + description, b.Text);
            // Finds the cell holding exactly the code, then lazily, across lines (Singleline), the
            // nearest input whose name ends in gdInspTypes, and captures its numeric value; Single
            // fails unless exactly one row matches.
            Match row = Regex.Matches(b.Html, "<td>" + Regex.Escape(code) + "</td>.*?name=\"([^\"]*gdInspTypes)\" value=\"(\\d+)\"", RegexOptions.Singleline).Cast<Match>().Single();
            // Group 2, the row's number, is the value the list's grid takes to open that type.
            b.Press("gdInspTypes", value: row.Groups[2].Value);
            Assert.EndsWith("/AssetManagementApplet/InspectionType.aspx", b.Url.AbsolutePath);
            Assert.Contains("Code: " + code, b.Text);
            return b;
        }

        [Fact]
        public void AWaterMainTypeKeepsItsDetailIndexComponentObservationAndSeverity()
        {
            // A fresh code, so rerunning the fact never meets a type that already exists.
            string code = AssetRegisterSteps.NewUnitId("IT");
            Browser b = CreateType("WMN", code, "Annual main check");
            // The type's access group is the water main's inspection path followed by the type's
            // own code.
            Assert.Contains("Access group: Asset Management/Water/Main/Inspections/" + code, b.Text);

            b.Press("btnTypeDetail");
            // The frequency of 365 shows again after reopening as "Frequency (days): 365".
            b.Press("btnSave", new Dictionary<string, string> { { "EBInstructions", "Flush for five minutes" }, { "EBFrequency", "365" } });
            Assert.Contains("Instructions: Flush for five minutes", b.Text);

            b.Press("btnDetails");
            b.Press("btnNew");
            // Preview posts the code, the description and the page name; the first Save changes
            // the description to "Static pressure".
            b.Press("btnPreview", new Dictionary<string, string> { { "EBCode", "PRESSURE" }, { "EBDescription", "Pressure" }, { "EBPage", "Pressure" } });
            b.Press("btnSave", new Dictionary<string, string> { { "EBDescription", "Static pressure" } });
            // A second Save lands on the detail list, which must show the changed description, so
            // the later value is the one kept.
            b.Press("btnSave");
            Assert.EndsWith("/AssetManagementApplet/ServiceTypeDetailPage.aspx", b.Url.AbsolutePath);
            Assert.Contains("PRESSURE Static pressure", b.Text);
            b.Press("btnClose");

            b.Press("btnIndexes");
            // The weight of 2 is listed as the row's third column: "COND Condition 2".
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "COND" }, { "EBDescription", "Condition" }, { "EBWeight", "2" } });
            Assert.Contains("COND Condition 2", b.Text);
            b.Press("btnClose");

            b.Press("btnComponents");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "BOLTS" }, { "EBDescription", "Flange bolts" } });
            Assert.Contains("BOLTS Flange bolts", b.Text);
            b.Press("btnClose");

            b.Press("btnObservations");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "LEAK" }, { "EBDescription", "Leaking joint" } });
            Assert.Contains("LEAK Leaking joint", b.Text);
            b.Press("btnClose");

            // At this point LEAK is the type's only observation, so the row RowKey gives opens
            // LEAK, and its severities are kept under it.
            b.Press("gdObservations", value: b.RowKey("gdObservations"));
            Assert.Contains("Observation: LEAK", b.Text);
            b.Press("btnSeverities");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "HIGH" }, { "EBDescription", "Water on the surface" } });
            Assert.Contains("HIGH Water on the surface", b.Text);
            b.Press("btnClose");

            // A new session must list every part added above, which shows they were stored with
            // the type.
            Browser again = Reopen("WMN", code, "Annual main check");
            foreach (string shown in new[] { "Instructions: Flush for five minutes", "Frequency (days): 365", "PRESSURE Static pressure", "COND Condition 2", "BOLTS Flange bolts", "LEAK Leaking joint" })
                Assert.Contains(shown, again.Text);
            // Severities show only inside their observation, so LEAK is opened again to find HIGH.
            again.Press("gdObservations", value: again.RowKey("gdObservations"));
            Assert.Contains("HIGH Water on the surface", again.Text);
        }

        /// <summary>
        /// Fourteen prefixes, including WMTR and WND, which the service inspection theory does not
        /// run.
        /// </summary>
        [Theory]
        [InlineData("WBF")]
        [InlineData("WELL")]
        [InlineData("WHY")]
        [InlineData("WMC")]
        [InlineData("WMR")]
        [InlineData("WMS")]
        [InlineData("WMTR")]
        [InlineData("WND")]
        [InlineData("WP")]
        [InlineData("WPL")]
        [InlineData("WPS")]
        [InlineData("WSL")]
        [InlineData("WSU")]
        [InlineData("WV")]
        public void ATypeIsListedForItsAssetType(string prefix)
        {
            // A fresh code per prefix; the description "type of " + prefix is what Reopen expects
            // to see beside the code in the list.
            string code = AssetRegisterSteps.NewUnitId("IT");
            CreateType(prefix, code, "type of " + prefix);
            Reopen(prefix, code, "type of " + prefix);
        }
    }
}
