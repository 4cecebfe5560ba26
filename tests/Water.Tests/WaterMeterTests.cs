/*
 * Drives the Water Meter pages through a Browser against the started site. Registers are created
 * first, because a meter's Finish takes one or two of them. Meters are then created, opened,
 * looked up, updated and given readings. CreateRegister, CreateMeter and OpenViewer are internal
 * static so other test classes can reuse them, and WaterRegisterTests calls the first two. Each
 * test draws its own unit ids from AssetRegisterSteps.NewUnitId and builds every record it checks.
 * CreateMeter returns its Browser on the status view, where the caller presses btnOpen to reach
 * the info viewer.
 */
using System.Collections.Generic;
using System.Web;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 and D6 for the Water Meter, E4 the meter summary, through the started site.</summary>
    [Collection("Site")]
    public class WaterMeterTests
    {
        /// <summary>
        /// Namespace prefix for the applet class names: a type name plus Applet or InfoViewerApplet
        /// gives the class to open, and the bare prefix plus a type name is the value the asset
        /// entry applet's type list takes.
        /// </summary>
        private const string Ns = "Welririx.AssetManagement.Water.";
        private readonly Site m_Site;

        public WaterMeterTests(Site site) { m_Site = site; }

        /// <summary>Creates a register (WaterRegisterApplet: create page, Next, Finish).</summary>
        internal static void CreateRegister(Site site, string unitId)
        {
            // The first set of fields goes with the create page and the second with the add page,
            // as these tests use the two sets throughout; six dials is a fixed value used for
            // every register.
            new AssetRegisterSteps(site, "WaterRegister", "WaterRegister", "LookupWaterRegister").Create(
                new Dictionary<string, string> { { "EBUnitID", unitId }, { "EBAssetDescription", "register " + unitId } }, new Dictionary<string, string> { { "ebNumberOfDials", "6" } });
        }

        /// <summary>Creates a meter of the meter type <paramref name="type"/> at 100 Main St with its registers; the status view is shown.</summary>
        internal static Browser CreateMeter(Site site, string unitId, string type, params string[] registers)
        {
            // A new Browser is made on each call, and the caller gets it back already sitting on
            // the status view.
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterMeterApplet");
            Assert.EndsWith("/Water/WaterMeter/CreateWaterMeterAsset.aspx", b.Url.AbsolutePath);
            // Next carries the identity and the address; the path check after it confirms the
            // create page accepted them and moved on to the add page.
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", unitId }, { "EBAssetDescription", "meter " + unitId }, { "uccAddress", "100 Main St" } });
            Assert.EndsWith("/Water/WaterMeter/WaterMeterAdd.aspx", b.Url.AbsolutePath);
            // Before a meter type is chosen the add page has no high register field, so that field
            // can only come from picking the type.
            Assert.DoesNotContain("ACHighReg", b.Html);
            // btnMeterType posts the type back; the check after it expects HL to give the High
            // Read configuration and any other type, here SGL, to give ONEDIAL.
            b.Press("btnMeterType", new Dictionary<string, string> { { "EBUnitType", type } });
            Assert.Equal(type == "HL" ? "High Read" : "ONEDIAL", b.Value("ebMeterConfiguration"));
            // registers[0] is always the low register, so at least one must be passed or indexing
            // throws; a second becomes the high register, and any further ones are ignored.
            var inputs = new Dictionary<string, string> { { "ACLowReg", registers[0] } };
            if (registers.Length > 1) inputs["ACHighReg"] = registers[1];
            b.Press("btnFinish", inputs);
            // The status view reports the add and names the unit id.
            Assert.Contains("The asset was added.", b.Text);
            Assert.Contains(unitId, b.Text);
            return b;
        }

        /// <summary>Opens an info viewer from the home page's form for it, by unit id.</summary>
        internal static Browser OpenViewer(Site site, string className, string unitId)
        {
            var b = new Browser(site.Address);
            b.Get("/Default.aspx");
            // The home page must offer this viewer, as an Applet field with the class name, before
            // the test goes to it.
            Assert.Contains("name=\"Applet\" value=\"" + className + "\"", b.Html);
            // Rather than submitting that form, the same request is built by hand: the class name
            // as Applet and the unit id as ID, both URL encoded so ids with reserved characters
            // still arrive intact.
            b.Get("/AppletHost.aspx?Applet=" + HttpUtility.UrlEncode(className) + "&ID=" + HttpUtility.UrlEncode(unitId));
            return b;
        }

        [Fact]
        public void SingleAndHighLowMetersAreStoredWithTheirRegisters()
        {
            // Three registers for two meters: one for the single meter, and a low and a high for
            // the high/low meter.
            string low = AssetRegisterSteps.NewUnitId("WMR"), high = AssetRegisterSteps.NewUnitId("WMR"), single = AssetRegisterSteps.NewUnitId("WMR");
            foreach (string r in new[] { low, high, single }) CreateRegister(m_Site, r);

            string one = AssetRegisterSteps.NewUnitId("WMTR");
            Browser b = CreateMeter(m_Site, one, "SGL", single);
            // btnOpen leaves the status view for the info viewer; the registers sit on its
            // Associated tab, reached by pressing TPViewer with that tab's value.
            b.Press("btnOpen");
            Assert.EndsWith("/Water/WaterMeter/WaterMeterInfoViewer.aspx", b.Url.AbsolutePath);
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal(single, b.Value("ACLowReg"));
            // A single meter's viewer has no high register field at all, not merely an empty one.
            Assert.DoesNotContain("ACHighReg", b.Html);

            string two = AssetRegisterSteps.NewUnitId("WMTR");
            b = CreateMeter(m_Site, two, "HL", low, high);
            b.Press("btnOpen");
            b.Press("TPViewer", value: "tabAssociated");
            Assert.Equal(low, b.Value("ACLowReg"));
            Assert.Equal(high, b.Value("ACHighReg"));
            Assert.Equal("High Read", b.Value("ebMeterConfiguration"));
            // The shared reservoir location step runs for meters, with the WMTR prefix and Meter
            // pit as its arguments.
            new AssetRegisterSteps(m_Site, "WaterMeter", "WaterMeter", "LookupWaterMeter").TakesTheLocationAtTheReservoir("WMTR", "Meter pit");
        }

        [Fact]
        public void LookupFindsTheMeterAndItsViewerKeepsAnUpdate()
        {
            string reg = AssetRegisterSteps.NewUnitId("WMR"), id = AssetRegisterSteps.NewUnitId("WMTR");
            CreateRegister(m_Site, reg);
            // A meter needs a register before it can be created, so one is made first.
            CreateMeter(m_Site, id, "SGL", reg);

            // Looked up by EBMeterID and opened by the description CreateMeter gave it, meter plus
            // the id.
            Browser b = new AssetRegisterSteps(m_Site, "WaterMeter", "WaterMeter", "LookupWaterMeter").FindAndOpen(
                new Dictionary<string, string> { { "EBMeterID", id } }, "meter " + id);
            Assert.Equal(id, b.Value("EBUnitID"));
            string line = AssetRegisterSteps.NewUnitId("WSL");
            // A service line is saved from the generic asset entry applet in a second Browser, so
            // the meter has a line to point at.
            var entry = new Browser(m_Site.Address);
            entry.Get("/AppletHost.aspx?Applet=Welririx.AssetManagement.AssetEntryApplet");
            entry.Press("btnSave", new Dictionary<string, string> { { "ddbAssetType", Ns + "WaterServiceLine" }, { "EBUnitID", line } });
            // The edits on the current tab are posted along with the switch to Associated; the
            // unit id becomes id plus B, which is why the reopen below uses that id.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "moved to the yard" }, { "EBUnitID", id + "B" } }, "tabAssociated");
            b.Press("TPViewer", new Dictionary<string, string> { { "ACServiceLine_ddl", "45" }, { "ACServiceLine", line } }, "tabComments");
            // button3 saves the edits gathered across the tabs; the reopened viewer below shows
            // the description and the comment survived.
            b.Press("button3", new Dictionary<string, string> { { "EBComments", "reads hard" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Opening by the changed id shows the new unit id was stored.
            Browser again = OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", id + "B");
            Assert.Equal("moved to the yard", again.Value("EBAssetDescription"));
            again.Press("TPViewer", value: "tabComments");
            Assert.Equal("reads hard", again.Value("EBComments"));

            // A valve and a backflow preventer put on the meter's service line in their viewers show in the meter's tabs.
            foreach (string[] a in new[] { new[] { "WaterValve", "WV", "tabValves", "gdAssociatedValves" }, new[] { "WaterBackflow", "WBF", "tabBackflows", "gdAssociatedBackflows" } })
            {
                // Each device is created with only a unit id: Next, then Finish with no other
                // fields.
                string on = AssetRegisterSteps.NewUnitId(a[1]);
                var c = new Browser(m_Site.Address);
                c.OpenApplet(Ns + a[0] + "Applet");
                c.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", on } });
                c.Press("btnFinish");
                // Its own viewer then ties it to the meter's service line, and button3 saves that
                // link.
                c = OpenViewer(m_Site, Ns + a[0] + "InfoViewerApplet", on);
                c.Press("TPViewer", value: "tabAssociated");
                c.Press("button3", new Dictionary<string, string> { { "ACServiceLine_ddl", "45" }, { "ACServiceLine", line } });
                Assert.Contains("The asset was updated.", c.Text);
                // The meter's tab is opened only after the device is saved, so its grid is read
                // once the link exists.
                again.Press("TPViewer", value: a[2]);
                Assert.Contains(on, WaterMainTests.Grid(again, a[3]));
            }
        }

        [Fact]
        public void AReadingEnteredFromTheViewerShowsInTheMeterSummary()
        {
            // A high/low meter with two registers, so each reading carries both a low and a high
            // value.
            string low = AssetRegisterSteps.NewUnitId("WMR"), high = AssetRegisterSteps.NewUnitId("WMR"), id = AssetRegisterSteps.NewUnitId("WMTR");
            CreateRegister(m_Site, low);
            CreateRegister(m_Site, high);
            Browser b = CreateMeter(m_Site, id, "HL", low, high);
            b.Press("btnOpen");
            b.Press("TPViewer", value: "tabReadings");
            b.Press("btnAddReading");
            // The reading page lives under AssetManagementApplet and is named for the WMTR type.
            Assert.EndsWith("/AssetManagementApplet/ManageWMTRReading.aspx", b.Url.AbsolutePath);
            // First reading: 1200 low and 300 high.
            b.Press("btnSave", new Dictionary<string, string> { { "EBReadingDate", "2026-10-01" }, { "EBReading", "1200" }, { "EBHighReading", "300" }, { "EBReadBy", "JSMITH" } });
            b.Press("btnAddReading");
            // Second reading: 1350 low and 340 high, with a field note; saving returns to the
            // meter viewer, which shows the new low value.
            b.Press("btnSave", new Dictionary<string, string> { { "EBReadingDate", "2026-11-01" }, { "EBReading", "1350" }, { "EBHighReading", "340" }, { "EBReadBy", "JSMITH" }, { "EBFieldNotes", "dial fogged" } });
            Assert.EndsWith("/Water/WaterMeter/WaterMeterInfoViewer.aspx", b.Url.AbsolutePath);
            Assert.Contains("1350", b.Text);

            Browser s = OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterSummaryInfoViewerApplet", id);
            Assert.EndsWith("/Water/WaterMeter/WaterMeterSummaryInfoViewer.aspx", s.Url.AbsolutePath);
            Assert.Equal(id, s.Value("EBUnitID"));
            Assert.Equal("High Read", s.Value("ebConfiguration"));
            // The header confirms the high column comes before the low one, the order the row
            // pattern below depends on.
            Assert.Contains("High Reading Low Reading", s.Text);
            // Latest first; a high/low meter's usage is both registers': 150 low and 40 high.
            Assert.Matches("JSMITH 340 1350 190 190 False dial fogged .*JSMITH 300 1200 0 0", s.Text);
        }
    }
}
