/*
 * Tests the Water Pump pages with the shared steps, plus position rules tied to the pump location
 * at an address. CreateAndOpen makes a Centrifugal pump in area North and opens its viewer; Next
 * fills only the create page and presses Next, so the position messages can be read there. At
 * address 2, with its two position location, positions 1 and 2 fit, 3 exceeds it and 0 is refused
 * as missing. Address 9 has no location, so even position 1 exceeds it. Taking the location, on
 * Finish or through a viewer update, gives the pump that location's area and name.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Pump, through the started site. The address of key 2 has a pump
    /// location of two positions (App_Data/schema.sql); other addresses have none.</summary>
    [Collection("Site")]
    public class WaterPumpTests
    {
        /// <summary>
        /// Message for a position already held by another asset, checked both after Next and after
        /// Finish.
        /// </summary>
        private const string Occupied = "EBPosition: Another asset already takes this position.";
        private readonly AssetRegisterSteps m_Steps;

        public WaterPumpTests(Site site) { m_Steps = new AssetRegisterSteps(site, "WaterPump", "WaterPump", "LookupWaterPump"); }

        private Browser CreateAndOpen(string id, string description)
        {
            return m_Steps.Open(m_Steps.Create(
                new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", description }, { "EBArea", "North" } },
                new Dictionary<string, string> { { "EBUnitType", "Centrifugal" } }));
        }

        [Fact]
        public void CreateLookUpAndUpdateAPump()
        {
            string id = AssetRegisterSteps.NewUnitId("WP");
            Browser b = CreateAndOpen(id, "booster pump");
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPumpID", id } }, "booster pump");
            // The description edit is carried into the Structural tab, where the type is checked
            // and the rpm is set; button3 saves both.
            b.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", "main booster pump" } }, "tabStructural");
            Assert.Equal("Centrifugal", b.Value("EBUnitType"));
            b.Press("button3", new Dictionary<string, string> { { "EBRpms", "1750" } });
            Assert.Contains("The asset was updated.", b.Text);

            // Finding the row by the new description shows the description was stored.
            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPumpID", id } }, "main booster pump");
            b.Press("TPViewer", value: "tabStructural");
            Assert.Equal("1750", b.Value("EBRpms"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefused()
        {
            m_Steps.AnExistingUnitIdIsRefused(AssetRegisterSteps.NewUnitId("WP"), AssetRegisterSteps.NewUnitId("WP"), null);
        }

        private Browser Next(string id, string address, string position)
        {
            Browser b = m_Steps.OpenCreate();
            // Only the id, address and position are sent, so a pump stored this way gets no area
            // from this page.
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "uccAddress", address }, { "EBPosition", position } });
            return b;
        }

        [Fact]
        public void APositionMustFitTheLocationAtTheAddressAndBeFree()
        {
            Browser b = Next(AssetRegisterSteps.NewUnitId("WP"), "9", "1");
            Assert.Contains("EBPosition: The position exceeds the positions of the address's asset location.", b.Text);
            // At address 2 the positions run from 1 to 2, so 3 is past the end.
            b.Press("btnNext", new Dictionary<string, string> { { "uccAddress", "2" }, { "EBPosition", "3" } });
            Assert.Contains("EBPosition: The position exceeds the positions of the address's asset location.", b.Text);
            // With address 2 in place, 0 counts as no position, and an address with a location
            // requires one.
            b.Press("btnNext", new Dictionary<string, string> { { "EBPosition", "0" } });
            Assert.Contains("EBPosition: A position is required at this address.", b.Text);

            // The first pump at position 1 takes the location at the address, offered on Finish.
            string first = AssetRegisterSteps.NewUnitId("WP");
            // Finish at a fitting position on address 2 stops at the location popup, which names
            // the location.
            b = Next(first, "2", "1");
            b.Press("btnFinish");
            Assert.EndsWith("/AssetManagementApplet/AssetLocationPopup.aspx", b.Url.AbsolutePath);
            Assert.Contains("Pump house", b.Text);
            // Yes accepts the location, and the pump is added with it.
            b.Press("btnYes");
            Assert.Contains("The asset was added.", b.Text);
            m_Steps.Open(b);
            // The area Plant comes from the accepted location, though the pump was created with no
            // area.
            Assert.Equal("Plant", b.Value("EBArea"));
            Assert.Equal("Pump house", b.Value("EBLocation"));

            // A second pump at that position: Next refuses it, and so does storing it from the create view.
            b = Next(AssetRegisterSteps.NewUnitId("WP"), "2", "1");
            // Position 1 is now held by the first pump, so Next already reports it.
            Assert.Contains(Occupied, b.Text);
            // Going on to Finish and declining the location with No still fails: the browser is
            // back on the create page with the same message.
            b.Press("btnFinish");
            b.Press("btnNo");
            Assert.EndsWith("CreateWaterPumpAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains(Occupied, b.Text);
        }

        [Fact]
        public void MovingAPumpToAnAddressWithALocationOffersItsLocation()
        {
            string id = AssetRegisterSteps.NewUnitId("WP");
            Browser b = CreateAndOpen(id, "spare pump");
            // The update moves the pump to address 2, position 2, and button3 then opens a
            // different popup that shows the pump's current area, North.
            b.Press("button3", new Dictionary<string, string> { { "uccAddress", "2" }, { "EBPosition", "2" } });
            Assert.EndsWith("/AssetManagementApplet/AssetLocationInfoPopup2.aspx", b.Url.AbsolutePath);
            Assert.Equal("North", b.Value("EBEquipArea"));
            // btnButton2 takes the offered location: the update goes through and the area changes
            // to Plant.
            b.Press("btnButton2");
            m_Steps.AssertViewer(b);
            Assert.Contains("The asset was updated.", b.Text);
            Assert.Equal("Plant", b.Value("EBArea"));

            b = m_Steps.FindAndOpen(new Dictionary<string, string> { { "EBPumpID", id } }, "spare pump");
            // A fresh lookup shows address 2 displayed as 12 Elm Street, with the location stored.
            Assert.Equal("12 Elm Street", b.Value("uccAddress"));
            Assert.Equal("Pump house", b.Value("EBLocation"));
        }
    }
}
