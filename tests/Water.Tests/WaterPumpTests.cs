using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md A1 to A3 for the Water Pump, through the started site. Address 2 has a pump location of
    /// two positions (App_Data/schema.sql); other addresses have none.</summary>
    [Collection("Site")]
    public class WaterPumpTests
    {
        private readonly AssetRegister m_Jobs;

        public WaterPumpTests(Site site) { m_Jobs = new AssetRegister(site, "WaterPump", "EBPumpID"); }

        /// <summary>The status view names the stored pump and its Open shows it.</summary>
        private Browser Open(Browser status, string id)
        {
            Assert.Contains("The asset was added.", status.Text);
            Assert.Contains(id, status.Text);
            status.Press("btnOpen");
            Assert.EndsWith(m_Jobs.Viewer, status.Url.AbsolutePath);
            return status;
        }

        private Browser CreateAndOpen(string id, string description)
        {
            return Open(m_Jobs.Create(id, description, new Dictionary<string, string> { { "EBUnitType", "Centrifugal" } }), id);
        }

        [Fact]
        public void CreateLookUpAndUpdateAPump()
        {
            string id = AssetRegister.NewUnitId("WP");
            Browser b = CreateAndOpen(id, "booster pump");
            Assert.Equal(id, b.Value("EBUnitID"));
            Assert.Equal("North", b.Value("EBArea"));

            Browser viewer = m_Jobs.FindAndOpen(id, "booster pump");
            viewer.Press("TPViewer", value: "tabStructural");
            Assert.Equal("Centrifugal", viewer.Value("EBUnitType"));
            m_Jobs.Update(viewer, "tabStructural", "EBRpms", "1750", "main booster pump");

            Browser again = m_Jobs.FindAndOpen(id, "main booster pump");
            again.Press("TPViewer", value: "tabStructural");
            Assert.Equal("1750", again.Value("EBRpms"));
        }

        [Fact]
        public void AnExistingUnitIdIsRefusedOnNextFinishAndUpdate()
        {
            m_Jobs.RefusesADuplicateUnitId(id => CreateAndOpen(id, "second"));
        }

        private Browser Next(string id, string address, string position)
        {
            return m_Jobs.Next(new Dictionary<string, string> { { "EBUnitID", id }, { "uccAddress", address }, { "EBPosition", position } });
        }

        [Fact]
        public void APositionMustFitTheLocationAtTheAddressAndBeFree()
        {
            Browser b = Next(AssetRegister.NewUnitId("WP"), "9", "1");
            Assert.Contains("EBPosition: The position exceeds the positions at the address.", b.Text);
            b.Press("btnNext", new Dictionary<string, string> { { "uccAddress", "2" }, { "EBPosition", "3" } });
            Assert.Contains("EBPosition: The position exceeds the positions at the address.", b.Text);
            b.Press("btnNext", new Dictionary<string, string> { { "EBPosition", "0" } });
            Assert.Contains("EBPosition: The position is not valid.", b.Text);

            // The first pump at position 1 takes the location at the address, offered on Finish.
            string first = AssetRegister.NewUnitId("WP");
            b = Next(first, "2", "1");
            b.Press("btnFinish");
            Assert.EndsWith("/AssetManagementApplet/AssetLocationPopup.aspx", b.Url.AbsolutePath);
            Assert.Contains("Pump house", b.Text);
            b.Press("btnYes");
            Open(b, first);
            Assert.Equal("Plant", b.Value("EBArea"));
            Assert.Equal("Pump house", b.Value("EBLocation"));

            // A second pump at that position: Next refuses it, and so does storing it from the create view.
            b = Next(AssetRegister.NewUnitId("WP"), "2", "1");
            Assert.Contains("EBPosition: The position is occupied.", b.Text);
            b.Press("btnFinish");
            b.Press("btnNo");
            Assert.EndsWith("CreateWaterPumpAsset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBPosition: The position is occupied.", b.Text);
        }

        [Fact]
        public void MovingAPumpToAnAddressWithALocationOffersItsLocation()
        {
            string id = AssetRegister.NewUnitId("WP");
            Browser b = CreateAndOpen(id, "spare pump");
            b.Press("button3", new Dictionary<string, string> { { "uccAddress", "2" } });
            Assert.EndsWith("/AssetManagementApplet/AssetLocationInfoPopup2.aspx", b.Url.AbsolutePath);
            Assert.Equal("North", b.Value("EBEquipArea"));
            b.Press("btnButton2");
            Assert.EndsWith(m_Jobs.Viewer, b.Url.AbsolutePath);
            Assert.Contains("The asset was updated.", b.Text);
            Assert.Equal("Plant", b.Value("EBArea"));

            Browser again = m_Jobs.FindAndOpen(id, "spare pump");
            Assert.Equal("2", again.Value("uccAddress"));
            Assert.Equal("Pump house", again.Value("EBLocation"));
        }
    }
}
