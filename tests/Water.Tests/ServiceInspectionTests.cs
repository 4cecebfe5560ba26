/*
 * Drives the site's service inspection screens through a Browser, one page action per Press.
 * CreateType builds an inspection type with instructions, an index, an observation and a severity.
 * CreateNode makes a node and leaves its viewer open, and CreateInspection uses both to save an
 * inspection from that viewer. Find opens a saved inspection again through the lookup. The main
 * and meter tests call CreateType with other prefixes and take their assets from WaterMainTests
 * and WaterMeterTests. Each test makes its own node and type under new unit ids from NewUnitId,
 * and its lookups search by those ids.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md B1 to B5 (service inspections) for the Water Node, Water Main and Water Meter, through the started site.</summary>
    [Collection("Site")]
    public class ServiceInspectionTests
    {
        private readonly Site m_Site;

        public ServiceInspectionTests(Site site) { m_Site = site; }

        /// <summary>
        /// Prepends the water applet namespace, so Applet("WNDLookupServiceInspApplet") gives
        /// "Welririx.AssetManagement.Water.WNDLookupServiceInspApplet".
        /// </summary>
        private static string Applet(string name) { return "Welririx.AssetManagement.Water." + name; }

        /// <summary>An inspection type of the asset type, through its screens: instructions, index COND, observation LEAK with severity HIGH.</summary>
        internal static Browser CreateType(Site site, string prefix, string code)
        {
            // Uses a browser of its own and returns it; CreateInspection ignores it and opens a
            // new one for the node.
            var b = new Browser(site.Address);
            // The prefix picks the asset type's applet, so "WND" opens "WNDInspectionTypeApplet"
            // and "WMTR" opens "WMTRInspectionTypeApplet".
            b.OpenApplet(Applet(prefix + "InspectionTypeApplet"));
            b.Press("btnNew");
            b.Press("btnSave", new Dictionary<string, string> { { "EBCode", code }, { "EBDescription", "Flushing" } });
            b.Press("btnTypeDetail");
            b.Press("btnSave", new Dictionary<string, string> { { "EBInstructions", "Open the valve slowly" } });
            b.Press("btnIndexes");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "COND" }, { "EBDescription", "Condition" }, { "EBWeight", "2" } });
            b.Press("btnClose");
            b.Press("btnObservations");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "LEAK" }, { "EBDescription", "Leaking joint" } });
            b.Press("btnClose");
            // LEAK is the only observation row, so the key RowKey reads selects it and the
            // severities added next belong to LEAK.
            b.Press("gdObservations", value: b.RowKey("gdObservations"));
            b.Press("btnSeverities");
            b.Press("btnAdd", new Dictionary<string, string> { { "EBCode", "HIGH" }, { "EBDescription", "Water on the surface" } });
            // Severities are listed as code followed by description, and the later observation
            // test relies on that text.
            Assert.Contains("HIGH Water on the surface", b.Text);
            return b;
        }

        /// <summary>A node through its create screens; the browser is left on its info viewer.</summary>
        private Browser CreateNode(string unitId)
        {
            var nodes = new AssetRegisterSteps(m_Site, "WaterNode", "WaterNode", "LookupWaterNode");
            // Create returns the new node's key, and Open shows that node in the viewer that holds
            // btnCreateInsp.
            return nodes.Open(nodes.Create(new Dictionary<string, string> { { "EBUnitID", unitId } }, null));
        }

        /// <summary>A node, a type, and from the node's info viewer an inspection of that type: the update view shows it.</summary>
        private Browser CreateInspection(string node, string type)
        {
            // The type must exist under the node prefix before the save below names it in
            // inspTypeEditBox.
            CreateType(m_Site, "WND", type);
            Browser b = CreateNode(node);
            b.Press("btnCreateInsp");
            Assert.EndsWith("/Water/WaterNode/WNDCreateServiceInspection.aspx", b.Url.AbsolutePath);
            // The create screen reached from the viewer already holds the node in ACAsset, so the
            // save sends no asset.
            Assert.Equal(node, b.Value("ACAsset"));
            b.Press("saveButton", new Dictionary<string, string> { { "inspTypeEditBox", type }, { "scheduledDateEditBox", "2026-05-04" }, { "crewEditBox", "North crew" } });
            // The site assigns the number, so it is matched by pattern and later read from
            // ebInspKey.
            Assert.Matches("Inspection \\d+ was added.", b.Text);
            // After the save the page becomes the update view, still filled with the type and the
            // node.
            Assert.Equal(type, b.Value("inspTypeEditBox"));
            Assert.Equal(node, b.Value("ACAsset"));
            return b;
        }

        /// <summary>The lookup finds the node's inspections; the first row opens in the update view.</summary>
        private Browser Find(string node)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet("WNDLookupServiceInspApplet"));
            b.Press("btnSearch", new Dictionary<string, string> { { "acAsset", node } });
            Assert.Contains(node, b.Text);
            // Opens a row of the results; the tests that call this create only one inspection for
            // their node.
            b.Press("gLookupInsp", value: b.RowKey("gLookupInsp"));
            Assert.Contains("Water Node Inspection", b.Text);
            return b;
        }

        [Fact]
        public void AnInspectionWithoutATypeIsNotStored()
        {
            string node = AssetRegisterSteps.NewUnitId("WND");
            CreateNode(node);
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet("WNDCreateServiceInspApplet"));
            // ACAsset is typed here because this screen was opened directly and not from a viewer,
            // and the type is left out on purpose.
            b.Press("saveButton", new Dictionary<string, string> { { "ACAsset", node }, { "scheduledDateEditBox", "2026-05-04" } });
            Assert.Contains("inspTypeEditBox: A value is required.", b.Text);
            // A failed save keeps the create page open and does not move to the update view.
            Assert.EndsWith("WNDCreateServiceInspection.aspx", b.Url.AbsolutePath);
        }

        [Fact]
        public void AnInspectionOfANodeIsStoredAndTheLookupFindsIt()
        {
            string node = AssetRegisterSteps.NewUnitId("WND"), type = AssetRegisterSteps.NewUnitId("T");
            string number = CreateInspection(node, type).Value("ebInspKey");

            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet("WNDLookupServiceInspApplet"));
            // The May window contains the scheduled date 2026-05-04 set in CreateInspection.
            b.Press("btnSearch", new Dictionary<string, string> { { "inspTypeEditBox", type }, { "ebSchedDateFrom", "2026-05-01" }, { "ebSchedDateTo", "2026-05-31" } });
            // A result row reads number, type, node, then the scheduled date.
            Assert.Contains(number + " " + type + " " + node + " 2026-05-04", b.Text);
            // Only the start date changes, so 2026-06-01 lies after 2026-05-04 and the row drops
            // out.
            b.Press("btnSearch", new Dictionary<string, string> { { "ebSchedDateFrom", "2026-06-01" } });
            Assert.Contains("No matching inspections.", b.Text);

            Browser found = Find(node);
            Assert.Equal(number, found.Value("ebInspKey"));
            Assert.Equal("North crew", found.Value("crewEditBox"));
            // The index COND with weight 2 added by CreateType appears on the inspection of that
            // type.
            Assert.Contains("COND Condition 2", found.Text);
        }

        [Fact]
        public void TheUpdateKeepsADateAUnitAndAComment()
        {
            string node = AssetRegisterSteps.NewUnitId("WND");
            Browser b = CreateInspection(node, AssetRegisterSteps.NewUnitId("T"));
            // The completed date is typed as 5/6/2026 and read back below as 2026-05-06, so the
            // stored value is month 5, day 6.
            b.Press("btnUpdate", new Dictionary<string, string> { { "completedDateEditBox", "5/6/2026" }, { "ddbLengthUOM", "FT" } });
            Assert.Matches("Inspection \\d+ was updated.", b.Text);
            // Comments sit on their own tab, which has to be selected before its field can be
            // updated.
            b.Press("tpInspection", value: "tpComments");
            b.Press("btnUpdate", new Dictionary<string, string> { { "HTMLComments1", "joint weeps at the flange" } });

            // Reopening through Find shows that the values were stored, not just left on the page.
            Browser again = Find(node);
            Assert.Equal("2026-05-06", again.Value("completedDateEditBox"));
            Assert.Equal("FT", again.Value("ddbLengthUOM"));
            again.Press("tpInspection", value: "tpComments");
            Assert.Equal("joint weeps at the flange", again.Value("HTMLComments1"));
        }

        [Fact]
        public void AnObservationIsRecordedWithASeverityOfItsType()
        {
            Browser b = CreateInspection(AssetRegisterSteps.NewUnitId("WND"), AssetRegisterSteps.NewUnitId("T"));
            b.Press("btnAddObs");
            // The search lists the observations of the inspection's type, here LEAK from
            // CreateType.
            b.Press("btnObsSearch");
            Assert.Contains("LEAK Leaking joint", b.Text);
            // Choosing the row fills ebObsCode, which the next line checks.
            b.Press("gdSearch", value: b.RowKey("gdSearch"));
            Assert.Equal("LEAK", b.Value("ebObsCode"));
            // Once the observation is chosen, the severity search offers its severities, here
            // HIGH.
            b.Press("btnSevSearch");
            Assert.Contains("HIGH Water on the surface", b.Text);
            b.Press("gdSearch", value: b.RowKey("gdSearch"));
            // The saved row shows HIGH below, even though the severity is typed here as "high".
            b.Press("btnSave", new Dictionary<string, string> { { "ebComments", "near the hydrant" }, { "ebSeverity", "high" } });
            Assert.Contains("Water Node Inspection", b.Text);
            Assert.Contains("LEAK Leaking joint HIGH", b.Text);
        }

        [Fact]
        public void TheInstructionsOfTheInspectionTypeOpen()
        {
            Browser b = CreateInspection(AssetRegisterSteps.NewUnitId("WND"), AssetRegisterSteps.NewUnitId("T"));
            // Opens the instructions saved for the type in CreateType, "Open the valve slowly".
            b.Press("infoButton");
            Assert.EndsWith("/AssetManagementApplet/AssetOpenInstruction.aspx", b.Url.AbsolutePath);
            Assert.Contains("Open the valve slowly", b.Text);
        }

        /// <summary>A main's inspection, from the main's viewer; the lookup finds it by the main's unit id (its from node's).</summary>
        [Fact]
        public void AnInspectionOfAMainIsStoredAndTheLookupFindsIt()
        {
            string type = AssetRegisterSteps.NewUnitId("T"), from, to;
            CreateType(m_Site, "WMN", type);
            // CreateMain returns the main's viewer and the unit ids of its from and to nodes.
            Browser b = WaterMainTests.CreateMain(m_Site, out from, out to);
            b.Press("btnCreateInsp");
            Assert.EndsWith("/Water/WaterMain/WMNCreateServiceInspection.aspx", b.Url.AbsolutePath);
            b.Press("saveButton", new Dictionary<string, string> { { "inspTypeEditBox", type }, { "scheduledDateEditBox", "2026-07-01" } });
            Assert.Matches("Inspection \\d+ was added.", b.Text);
            string number = b.Value("ebInspKey");

            var l = new Browser(m_Site.Address);
            l.OpenApplet(Applet("WMNLookupServiceInspApplet"));
            // The main is searched by its from node's id, because its unit id is that node's.
            l.Press("btnSearch", new Dictionary<string, string> { { "acAsset", from } });
            Assert.Contains(number + " " + type + " " + from + " 2026-07-01", l.Text);
            // The grid is pressed with the inspection number itself rather than a key read by
            // RowKey.
            l.Press("gLookupInsp", value: number);
            Assert.Equal(type, l.Value("inspTypeEditBox"));
        }

        /// <summary>A meter's inspection, from the meter's viewer; the lookup finds it by the meter's unit id.</summary>
        [Fact]
        public void AnInspectionOfAMeterIsStoredAndTheLookupFindsIt()
        {
            string type = AssetRegisterSteps.NewUnitId("T"), register = AssetRegisterSteps.NewUnitId("WMR"), meter = AssetRegisterSteps.NewUnitId("WMTR");
            CreateType(m_Site, "WMTR", type);
            // A register has to exist before CreateMeter can give the meter its "SGL" register.
            WaterMeterTests.CreateRegister(m_Site, register);
            Browser b = WaterMeterTests.CreateMeter(m_Site, meter, "SGL", register);
            // CreateMeter does not end on the meter's viewer, so btnOpen goes there before the
            // inspection is created.
            b.Press("btnOpen");
            b.Press("btnCreateInsp");
            Assert.EndsWith("/Water/WaterMeter/WMTRCreateServiceInspection.aspx", b.Url.AbsolutePath);
            b.Press("saveButton", new Dictionary<string, string> { { "inspTypeEditBox", type }, { "scheduledDateEditBox", "2026-09-01" } });
            Assert.Matches("Inspection \\d+ was added.", b.Text);
            string number = b.Value("ebInspKey");

            var l = new Browser(m_Site.Address);
            l.OpenApplet(Applet("WMTRLookupServiceInspApplet"));
            l.Press("btnSearch", new Dictionary<string, string> { { "acAsset", meter } });
            Assert.Contains(number + " " + type + " " + meter + " 2026-09-01", l.Text);
            l.Press("gLookupInsp", value: number);
            // The update view opened from the lookup holds the meter's unit id in ACAsset.
            Assert.Equal(meter, l.Value("ACAsset"));
        }

        [Fact]
        public void TheLookupDeletesAnInspectionByItsNumber()
        {
            string node = AssetRegisterSteps.NewUnitId("WND");
            string number = CreateInspection(node, AssetRegisterSteps.NewUnitId("T")).Value("ebInspKey");
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Applet("WNDLookupServiceInspApplet"));
            // Deletes by number alone, with no search run first.
            b.Press("btnDelete", new Dictionary<string, string> { { "ebInspNum", number } });
            Assert.Contains("Inspection " + number + " was deleted.", b.Text);
            // The number stays in ebInspNum, so a second delete of it gets the "no inspection"
            // error.
            b.Press("btnDelete");
            Assert.Contains("ebInspNum: There is no inspection " + number + ".", b.Text);
            // ebInspNum is cleared so the search filters by the node alone and shows that none of
            // its inspections is left.
            b.Press("btnSearch", new Dictionary<string, string> { { "ebInspNum", "" }, { "acAsset", node } });
            Assert.Contains("No matching inspections.", b.Text);
        }
    }
}
