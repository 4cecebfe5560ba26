/*
 * Drives the service inspection screens of twelve asset types through the shared site. Each theory
 * row first makes an inspection type with ServiceInspectionTests.CreateType and an asset of the
 * row's type. It then creates an inspection of that asset, updates it, gives it an observation,
 * finds it in a separate lookup session and deletes it there. The browser returned by CreateType
 * is kept open to the end, so the type's own screens can show that the deleted inspection's
 * observation went with it. A second theory starts both inspection kinds from a treatment plant's
 * or pump station's info viewer.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md B1 to B5 (service inspections) for the asset types beside node, main and meter, through the started site:
    /// an asset made with its register, a type made with its screens, then the inspection's own screens.</summary>
    [Collection("Site")]
    public class AssetServiceInspectionTests
    {
        /// <summary>
        /// Joined with an asset name or prefix to form applet names, for example Ns + "WaterValve"
        /// + "Applet", or Ns + "WV" + "CreateServiceInspApplet".
        /// </summary>
        private const string Ns = "Welririx.AssetManagement.Water.";
        /// <summary>
        /// The one Site that the "Site" collection fixture gives to every class in that collection,
        /// so all of them post to the same running site and data.
        /// </summary>
        private readonly Site m_Site;

        public AssetServiceInspectionTests(Site site) { m_Site = site; }

        /// <summary>An asset through its register's create screens (unit id, Next, Finish); a service line, which has no
        /// register in the module, through the stand-in's plain asset entry.</summary>
        private void CreateAsset(string asset, string unitId)
        {
            // A fresh Browser, so the create screens start with no post state from any earlier
            // screen.
            var b = new Browser(m_Site.Address);
            // WaterServiceLine is the only asset name that takes the generic entry screen; every
            // other name opens Ns + asset + "Applet".
            if (asset == "WaterServiceLine")
            {
                b.Get("/AppletHost.aspx?Applet=Welririx.AssetManagement.AssetEntryApplet");
                // The asset type is chosen by its full name, Ns + asset, in ddbAssetType, together
                // with the unit id.
                b.Press("btnSave", new Dictionary<string, string> { { "ddbAssetType", Ns + asset }, { "EBUnitID", unitId } });
                Assert.Contains("The asset was added.", b.Text);
                return;
            }
            b.OpenApplet(Ns + asset + "Applet");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", unitId } });
            b.Press("btnFinish");
            // A register may end on the added message or move on to the info viewer, and either
            // one counts; b.Text is the failure message, so a failed run shows the page.
            Assert.True(b.Text.Contains("The asset was added.") || b.Url.AbsolutePath.EndsWith("InfoViewer.aspx"), b.Text);
        }

        /// <summary>
        /// Each row gives the asset prefix, the asset name used in applet and page paths, and the
        /// display name that the inspection page shows before " Inspection".
        /// </summary>
        [Theory]
        [InlineData("WBF", "WaterBackflow", "Water Backflow")]
        [InlineData("WELL", "WaterWell", "Water Well")]
        [InlineData("WHY", "WaterHydrant", "Water Hydrant")]
        [InlineData("WMC", "WaterComponent", "Water Meter Component")]
        [InlineData("WMR", "WaterRegister", "Water Meter Register")]
        [InlineData("WMS", "WaterMiscellaneous", "Water Miscellaneous")]
        [InlineData("WP", "WaterPump", "Water Pump")]
        [InlineData("WPL", "WaterTreatmentPlant", "Water Treatment Plant")]
        [InlineData("WPS", "WaterPumpStation", "Water Pump Station")]
        [InlineData("WSL", "WaterServiceLine", "Water Service Line")]
        [InlineData("WSU", "WaterStorageUnit", "Water Storage Unit")]
        [InlineData("WV", "WaterValve", "Water Valve")]
        public void AnInspectionIsCreatedUpdatedGivenAnObservationFoundAndDeleted(string prefix, string asset, string name)
        {
            // A fresh unit id with the asset's prefix and a fresh type code with "T", so no row's
            // data meets another's.
            string unitId = AssetRegisterSteps.NewUnitId(prefix), type = AssetRegisterSteps.NewUnitId("T");
            Browser typeView = ServiceInspectionTests.CreateType(m_Site, prefix, type);
            CreateAsset(asset, unitId);

            var b = new Browser(m_Site.Address);
            // The applet name comes from the prefix, but the page must lie under the asset name's
            // folder: for WV, /Water/WaterValve/WVCreateServiceInspection.aspx.
            b.OpenApplet(Ns + prefix + "CreateServiceInspApplet");
            Assert.EndsWith("/Water/" + asset + "/" + prefix + "CreateServiceInspection.aspx", b.Url.AbsolutePath);
            // ACAsset and inspTypeEditBox tie the inspection to the asset and type made above; the
            // crew is checked again later from the lookup session.
            b.Press("saveButton", new Dictionary<string, string> { { "ACAsset", unitId }, { "inspTypeEditBox", type }, { "scheduledDateEditBox", "2026-05-04" }, { "crewEditBox", "North crew" } });
            Assert.Matches("Inspection \\d+ was added.", b.Text);
            Assert.Contains(name + " Inspection", b.Text);
            // The number that Save assigned is read back from ebInspKey; the update, lookup and
            // delete messages are all matched against it.
            string number = b.Value("ebInspKey");
            Assert.Equal(unitId, b.Value("ACAsset"));

            b.Press("btnUpdate", new Dictionary<string, string> { { "completedDateEditBox", "5/6/2026" } });
            Assert.Contains("Inspection " + number + " was updated.", b.Text);
            // Adds an observation: search observations and take the row that RowKey gives, then
            // search severities, whose results fill the same gdSearch grid, and take that row.
            b.Press("btnAddObs");
            b.Press("btnObsSearch");
            b.Press("gdSearch", value: b.RowKey("gdSearch"));
            b.Press("btnSevSearch");
            b.Press("gdSearch", value: b.RowKey("gdSearch"));
            b.Press("btnSave", new Dictionary<string, string> { { "ebComments", "at the inlet" } });
            // Only the observation and severity picked above can produce this row, so the picks
            // must have landed on the type's LEAK and HIGH rows.
            Assert.Contains("LEAK Leaking joint HIGH", b.Text);
            b.Press("infoButton");
            Assert.Contains("Open the valve slowly", b.Text);

            // A second Browser, so the lookup shows what was saved rather than the create page's
            // own state.
            var lookup = new Browser(m_Site.Address);
            lookup.OpenApplet(Ns + prefix + "LookupServiceInspApplet");
            lookup.Press("btnSearch", new Dictionary<string, string> { { "acAsset", unitId } });
            // The columns run: number, type code, unit id, scheduled date, completed date.
            Assert.Contains(number + " " + type + " " + unitId + " 2026-05-04 2026-05-06", lookup.Text);
            lookup.Press("gLookupInsp", value: lookup.RowKey("gLookupInsp"));
            Assert.Equal(number, lookup.Value("ebInspKey"));
            Assert.Equal("North crew", lookup.Value("crewEditBox"));
            Assert.Contains("LEAK Leaking joint HIGH", lookup.Text);

            // The lookup's Delete runs the asset type's own DeleteInspection.
            var delete = new Browser(m_Site.Address);
            // A third Browser opens the lookup again, so the delete starts from a clean page.
            delete.OpenApplet(Ns + prefix + "LookupServiceInspApplet");
            // Delete takes the inspection by its number typed in ebInspNum.
            delete.Press("btnDelete", new Dictionary<string, string> { { "ebInspNum", number } });
            Assert.Contains("Inspection " + number + " was deleted.", delete.Text);
            // ebInspNum is posted empty so that only the asset filters the search, and that search
            // must now find nothing.
            delete.Press("btnSearch", new Dictionary<string, string> { { "ebInspNum", "" }, { "acAsset", unitId } });
            Assert.Contains("No matching inspections.", delete.Text);
            // Its observation goes with it: the type's LEAK row no longer lists it.
            typeView.Press("btnClose");
            typeView.Press("btnObservations");
            typeView.Press("gdParts", value: typeView.RowKey("gdParts"));
            Assert.EndsWith("/AssetServiceObsDetailPop.aspx", typeView.Url.AbsolutePath);
            // Before the delete, this popup would list the inspection's LEAK observation with its
            // HIGH severity; the text must be gone now.
            Assert.DoesNotContain("LEAK HIGH", typeView.Text);
        }

        /// <summary>
        /// Runs only for the two types whose viewer carries both a Create inspection and a Create
        /// component inspection button.
        /// </summary>
        [Theory]
        [InlineData("WPL", "WaterTreatmentPlant")]
        [InlineData("WPS", "WaterPumpStation")]
        public void TheViewerOfAPlantOrStationStartsItsInspectionAndComponentInspection(string prefix, string asset)
        {
            string unitId = AssetRegisterSteps.NewUnitId(prefix), type = AssetRegisterSteps.NewUnitId("T");
            ServiceInspectionTests.CreateType(m_Site, prefix, type);
            // The register steps use the asset name for both the applet and its lookup, "Lookup" +
            // asset.
            var steps = new AssetRegisterSteps(m_Site, asset, asset, "Lookup" + asset);
            // Creates the asset with only a unit id, then opens it, leaving b on its info viewer.
            Browser b = steps.Open(steps.Create(new Dictionary<string, string> { { "EBUnitID", unitId } }, null));
            // The viewer's path and query are kept so the second half can return to the same
            // viewer.
            string viewer = b.Url.PathAndQuery;

            // The component inspection page comes up with ACAsset already filled from the viewer,
            // as the next assert checks.
            b.Press("btnCreateCompInsp");
            Assert.EndsWith("/Water/" + asset + "/" + prefix + "CreateComponentInspection.aspx", b.Url.AbsolutePath);
            Assert.Equal(unitId, b.Value("ACAsset"));
            b.Press("saveButton", new Dictionary<string, string> { { "ebComponent", "Filter 2" }, { "ebInspectionDate", "2026-05-07" }, { "ebCondition", "Fair" } });
            Assert.Contains("The component inspection of " + unitId + " was added.", b.Text);
            // The page stays open after a save, so a second component inspection is added by
            // posting only a new ebComponent.
            b.Press("saveButton", new Dictionary<string, string> { { "ebComponent", "Filter 3" } });
            Assert.Contains("The component inspection of " + unitId + " was added.", b.Text);

            // Returns to the saved viewer, because the component page offers no way back to it.
            b.Get(viewer);
            b.Press("btnCreateInsp");
            Assert.Equal(unitId, b.Value("ACAsset"));
            // Only the type is given; the asset comes from the viewer and nothing else is needed
            // for the add to succeed.
            b.Press("saveButton", new Dictionary<string, string> { { "inspTypeEditBox", type } });
            Assert.Matches("Inspection \\d+ was added.", b.Text);
        }
    }
}
