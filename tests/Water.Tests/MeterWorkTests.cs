/*
 * Installs, removes and exchanges water meters through the shared site and reads the results back
 * from the meter viewers. NewMeter makes the registers first, one or a low and a high for an "HL"
 * type, then a meter bound to them. Install, Remove and Exchange fill and post the work views,
 * while Where, Readings, ReaderCode, Register and MeterOf read the results back through
 * WaterMeterTests.OpenViewer. The exchange fact runs three helpers after its own checks, and
 * ExchangeOnlyTheRegisters takes the meter that exchange has just installed, so those helpers
 * depend on that state. In the readings summary a later row lists, twice, its difference from the
 * previous reading: 150 after 120 gives 30 30.
 */
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md D1 to D3: install, remove and exchange a water meter, through the started site.</summary>
    [Collection("Site")]
    public class MeterWorkTests
    {
        /// <summary>
        /// The shared site from the "Site" collection fixture.
        /// </summary>
        private readonly Site m_Site;

        public MeterWorkTests(Site site) { m_Site = site; }

        /// <summary>A meter of the type <paramref name="type"/> with its register(s), at no address: one to install; made through
        /// the Create meter link of the view <paramref name="from"/> where one is given.</summary>
        private string NewMeter(string type = "SGL", Browser from = null)
        {
            // The meter id uses the WMTR prefix and its low register the WMR prefix; the register
            // is created before the meter, so Finish can bind to it by id.
            string id = AssetRegisterSteps.NewUnitId("WMTR"), low = AssetRegisterSteps.NewUnitId("WMR");
            WaterMeterTests.CreateRegister(m_Site, low);
            var inputs = new Dictionary<string, string> { { "ACLowReg", low } };
            // Only "HL" adds a high register; every other type, "SGL" by default, gets only the
            // low one.
            if (type == "HL")
            {
                string high = AssetRegisterSteps.NewUnitId("WMR");
                WaterMeterTests.CreateRegister(m_Site, high);
                inputs["ACHighReg"] = high;
            }
            // With a view given, the meter is made from that view's Create meter link and its post
            // state stays on that browser; otherwise a new session opens the meter applet.
            var b = from ?? new Browser(m_Site.Address);
            if (from == null) b.OpenApplet("Welririx.AssetManagement.Water.WaterMeterApplet"); else b.Press("lblCreateMeter");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "meter " + id } });
            // The meter type is posted on its own button before Finish, and Finish then posts the
            // register ids.
            b.Press("btnMeterType", new Dictionary<string, string> { { "EBUnitType", type } });
            b.Press("btnFinish", inputs);
            // From a view, success shows as the new id filled back into one of that view's inputs;
            // from the applet, as the added message.
            Assert.Contains(from == null ? "The asset was added." : "value=\"" + id + "\"", b.Html);
            return id;
        }

        /// <summary>A component (its unit ID) of the meter <paramref name="master"/>.</summary>
        private string NewComponent(string master)
        {
            string id = AssetRegisterSteps.NewUnitId("WMC");
            var c = new Browser(m_Site.Address);
            c.OpenApplet("Welririx.AssetManagement.Water.WaterComponentApplet");
            c.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", id }, { "EBAssetDescription", "strainer" } });
            // ACMaster names the meter the component belongs to; "" leaves the component in no
            // meter.
            c.Press("btnFinish", new Dictionary<string, string> { { "ACMaster", master } });
            return id;
        }

        /// <summary>A component made on the meter after the view loaded it shows in the view's grid once its Refresh is pressed.</summary>
        private void Refreshes(Browser b, string meter, string button, string grid)
        {
            // The component is made in another session after b has loaded the meter, so only the
            // refresh button can bring it into b's grid.
            string component = NewComponent(meter);
            b.Press(button);
            Assert.Contains(component + " strainer", WaterMainTests.Grid(b, grid));
        }

        private Browser Install(string id, string address, Dictionary<string, string> more = null)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.InstallWaterMeterApplet");
            Assert.EndsWith("/Water/WaterMeter/InstallWaterMeter.aspx", b.Url.AbsolutePath);
            var inputs = new Dictionary<string, string> { { "ebAssetId", id }, { "AddressControl", address } };
            if (more != null) foreach (var m in more) inputs[m.Key] = m.Value;
            b.Press("btnSave", inputs);
            return b;
        }

        /// <summary>The address the meter's viewer shows, and the readings its summary lists.</summary>
        private string Where(string id) { return WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", id).Value("uccAddress"); }

        /// <summary>
        /// The whole text of the summary viewer, where each reading is one row.
        /// </summary>
        private string Readings(string id) { return WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterSummaryInfoViewerApplet", id).Text; }

        /// <summary>A new reader code, picked with the reader code button <paramref name="button"/> of the view, the inputs typed first.</summary>
        private string PickReaderCode(Browser b, string button, Dictionary<string, string> inputs = null)
        {
            // The code is defined first, so the picker can find it.
            string code = MeterSetupTests.NewCode("R");
            MeterSetupTests.DefineCode(m_Site, "WaterMeterReaderCodeApplet", code);
            // The inputs go in with the reader code button, so values typed on the view are kept
            // while the picker is open and are still there for a Save without inputs.
            b.Press(button, inputs);
            b.Press("btnFind", new Dictionary<string, string> { { "ebFind", code } });
            b.Press("gdCodes", value: code);
            return code;
        }

        /// <summary>The reader code of the meter's latest reading, as the meter viewer's Readings tab opens it.</summary>
        private string ReaderCode(string id)
        {
            Browser b = WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", id);
            b.Press("TPViewer", value: "tabReadings");
            // Opens the row RowKey gives in the Readings tab and reads its reader code.
            b.Press("gridReading", value: b.RowKey("gridReading"));
            return b.Value("EBReaderCode");
        }

        [Fact]
        public void AMeterIsInstalledAtAnAddressWithItsReading()
        {
            string id = NewMeter();
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.InstallWaterMeterApplet");
            // Pick also asserts that the new, uninstalled meter is listed among the installable
            // ones.
            AssetWorkSteps.Pick(b, "btnInstallableAssetPopup", id, null);
            string code = PickReaderCode(b, "btnReaderCode", new Dictionary<string, string>
                { { "ebInstalledDate", "2026-04-01" }, { "AddressControl", "40 Oak Avenue" }, { "ebReading", "120" }, { "ebFieldNotes", "first read" } });
            Assert.Equal(code, b.Value("ebReaderCode"));
            Refreshes(b, id, "btnRefreshComponents", "gComponents");
            b.Press("btnSave");
            Assert.Contains("The asset was installed.", b.Text);
            // After the install the asset id box is emptied, ready for the next meter.
            Assert.Equal("", b.Value("ebAssetId"));
            Assert.Equal("40 Oak Avenue", Where(id));
            // A first reading lists 0 0 after its value of 120, since there is no earlier reading
            // to take it from.
            Assert.Contains("04/01/2026 root 120 0 0 False first read", Readings(id));
            Assert.Equal(code, ReaderCode(id));
        }

        [Fact]
        public void AHighLowMeterTakesBothReadingsAndAZeroReadingIsRecordedOnPurpose()
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.InstallWaterMeterApplet");
            // The high/low meter is made from within the install view, so its id is already in
            // that view's asset box.
            string id = NewMeter("HL", b);
            // A high/low meter adds a high reading box to the install view.
            Assert.Contains("ebHighReading", b.Html);
            // A low reading alone is refused with the high register's message.
            b.Press("btnSave", new Dictionary<string, string> { { "AddressControl", "7 Mill Road" }, { "ebReading", "15" } });
            Assert.Contains("ebHighReading: Enter the high register's reading, or record a zero reading.", b.Text);
            // The zero link fills the high box with 0; ebReading is posted again with each press.
            b.Press("lblRecordZeroHighReading", new Dictionary<string, string> { { "ebReading", "15" } });
            Assert.Equal("0", b.Value("ebHighReading"));
            // Saving with chkZeroHighReading ticked records the zero on purpose, and the install
            // succeeds.
            b.Press("btnSave", new Dictionary<string, string> { { "ebReading", "15" }, { "chkZeroHighReading", "on" } });
            Assert.Contains("The asset was installed.", b.Text);
            Assert.Equal("7 Mill Road", Where(id));
        }

        [Fact]
        public void InstallRefusesAnUnknownOrInstalledMeterAMissingOrUnknownAddressAndAZeroReading()
        {
            // An id that no meter has is refused on the asset box.
            Assert.Contains("ebAssetId: No asset of this type has this ID.", Install("WMTR-none", "12 Elm Street", new Dictionary<string, string> { { "ebReading", "5" } }).Text);

            string id = NewMeter();
            // The same new meter goes through each refusal: no address, then an address that does
            // not exist, then no reading.
            Assert.Contains("ebAddressKey: Enter the address.", Install(id, "", new Dictionary<string, string> { { "ebReading", "5" } }).Text);
            Browser nowhere = Install(id, "1 Nowhere Lane", new Dictionary<string, string> { { "ebReading", "5" } });
            Assert.Contains("ebAddressKey: No such address.", nowhere.Text);
            // Clear must empty the address box without an error page.
            nowhere.Press("btnClear");
            Assert.DoesNotContain("No rule", nowhere.Text);
            Assert.Equal("", nowhere.Value("AddressControl"));
            Assert.Contains("Enter the reading, or record a zero reading.", Install(id, "12 Elm Street").Text);
            // None of the refused posts installed the meter.
            Assert.Equal("", Where(id));

            Assert.Contains("The asset was installed.", Install(id, "12 Elm Street", new Dictionary<string, string> { { "ebReading", "5" } }).Text);
            // A second install of an installed meter is refused, and the meter stays at its first
            // address.
            Browser again = Install(id, "40 Oak Avenue", new Dictionary<string, string> { { "ebReading", "6" } });
            Assert.Contains("ebAssetId: The asset is already installed.", again.Text);
            Assert.Equal("12 Elm Street", Where(id));
        }
    
        /// <summary>The remove view with the meter's unit ID entered (its box posts as it changes), then Save with the inputs.</summary>
        private Browser Remove(string id, Dictionary<string, string> inputs)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.RemoveWaterMeterApplet");
            Assert.EndsWith("/Water/WaterMeter/RemoveWaterMeter.aspx", b.Url.AbsolutePath);
            // The asset box posts as it changes, which loads the meter's details before Save.
            AssetWorkSteps.Change(b, "ebAssetID", id);
            b.Press("btnSave", inputs);
            return b;
        }

        [Fact]
        public void AnInstalledMeterIsRemovedWithItsFinalReading()
        {
            string id = NewMeter();
            Install(id, "40 Oak Avenue", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "120" } });

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.RemoveWaterMeterApplet");
            // The remove view has no ttUsageReading element.
            Assert.DoesNotContain("ttUsageReading", b.Html);
            AssetWorkSteps.Pick(b, "btnRemovableAssetPopup", id, null);
            // Picking the meter fills the view with the address it is installed at.
            Assert.Equal("40 Oak Avenue", b.Value("ebAddress"));
            Refreshes(b, id, "btnRefreshComponents", "gComponents");
            PickReaderCode(b, "btnReaderCode", new Dictionary<string, string> { { "ebRemovalDate", "2026-06-01" }, { "ebReading", "150" }, { "ebFieldNotes", "last read" } });
            b.Press("btnSave");
            Assert.Contains("The asset was removed.", b.Text);
            // After the removal the meter has no address.
            Assert.Equal("", Where(id));
            string readings = Readings(id);
            Assert.Contains("06/01/2026 root 150 30 30 False last read", readings);
            Assert.Contains("03/01/2026 root 120 0 0 False", readings);
        }

        [Fact]
        public void RemoveRefusesAnUnknownOrUninstalledMeterAnEarlierDateAndAZeroReading()
        {
            // Refused in order: an unknown id, then a meter that is not installed.
            Assert.Contains("ebAssetID: No asset of this type has this ID.", Remove("WMTR-none", new Dictionary<string, string> { { "ebReading", "5" } }).Text);
            string id = NewMeter();
            Assert.Contains("ebAssetID: The asset is not installed.", Remove(id, new Dictionary<string, string> { { "ebReading", "5" } }).Text);

            Install(id, "12 Elm Street", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "5" } });
            // A removal date earlier than the installed date is refused.
            Assert.Contains("ebRemovalDate: The removal date must be after the installed date.", Remove(id, new Dictionary<string, string> { { "ebRemovalDate", "2026-02-01" }, { "ebReading", "9" } }).Text);
            // A removal without a reading is refused, and the meter stays where it was installed.
            Assert.Contains("Enter the reading, or record a zero reading.", Remove(id, new Dictionary<string, string> { { "ebRemovalDate", "2026-04-01" } }).Text);
            Assert.Equal("12 Elm Street", Where(id));
        }
    
        /// <summary>The exchange view with the removed and installed meters' unit IDs entered (each box posts as it changes), then Exchange with the inputs.</summary>
        private Browser Exchange(string removed, string installed, Dictionary<string, string> inputs)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.ExchangeWaterMeterApplet");
            Assert.EndsWith("/Water/WaterMeter/ExchangeWaterMeter.aspx", b.Url.AbsolutePath);
            // The exchange view has no ttEstimateReading element.
            Assert.DoesNotContain("ttEstimateReading", b.Html);
            AssetWorkSteps.Change(b, "ebRemovableAssetId", removed);
            // A null installed id leaves the installable box unposted; "" posts it empty.
            if (installed != null) AssetWorkSteps.Change(b, "ebInstallableAssetId", installed);
            // A null inputs only prepares the view, so the caller can go on pressing on it.
            if (inputs != null) b.Press("btnSave", inputs);
            return b;
        }

        [Fact]
        public void AnInstalledMeterIsExchangedForAnotherWithBothReadings()
        {
            string removed = NewMeter();
            Install(removed, "40 Oak Avenue", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "120" } });
            // Opens the exchange view with an empty removable box, so the second meter can be made
            // from within it.
            Browser b = Exchange("", null, null);
            string installed = NewMeter("SGL", b);
            // Each picker must list its own meter and not the other, since one meter is installed
            // and the other is not.
            AssetWorkSteps.Pick(b, "btnRemovableAssetPopup", removed, installed);
            AssetWorkSteps.Pick(b, "btnInstallableAssetPopup", installed, removed);
            string removedCode = PickReaderCode(b, "btnRemovableReaderCode", new Dictionary<string, string>
                { { "ebExchangeDate", "2026-07-01" }, { "ebReadingSource", "FIELD" }, { "ebRemovableAssetReading", "180" }, { "ebInstallableAssetReading", "3" }, { "ebInstallableAssetFieldNotes", "new meter" } });
            // The second reader code goes to the installable side without further inputs, since
            // the first press already carried them.
            string installedCode = PickReaderCode(b, "btn_ebInstallableAssetReaderCode");
            foreach (var meter in new Dictionary<string, string> { { "btnRemovableMeterInfo", removed }, { "btnInstallableMeterInfo", installed } })
            {
                // Each info button opens the matching meter's viewer, and button4 follows, after
                // which the loop presses the next info button on the same view.
                b.Press(meter.Key);
                Assert.Equal(meter.Value, b.Value("EBUnitID"));
                b.Press("button4");
            }
            Refreshes(b, removed, "btnRefreshRemovedComponents", "gRemovedComponents");
            Refreshes(b, installed, "btnRefreshInstalledComponents", "gInstalledComponents");
            // Both reader codes are still in their boxes after the info and refresh presses.
            Assert.Equal(removedCode, b.Value("ebRemovableAssetReaderCode"));
            Assert.Equal(installedCode, b.Value("ebInstallableAssetReaderCode"));
            b.Press("btnSave");
            Assert.Contains("The assets were exchanged.", b.Text);
            Assert.Equal("", Where(removed));
            Assert.Equal("40 Oak Avenue", Where(installed));
            Assert.Contains("07/01/2026 root FIELD 180 60 60 False", Readings(removed));
            // The newly installed meter's first reading, 3, lists 0 0.
            Assert.Contains("07/01/2026 root FIELD 3 0 0 False new meter", Readings(installed));
            Assert.Equal(removedCode, ReaderCode(removed));
            Assert.Equal(installedCode, ReaderCode(installed));
            // These three run in this order and rely on the meter installed above.
            ExchangeOnlyTheRegisters(installed);
            ExchangeTheMeterComponentAlone();
            ExchangeAChildComponentTypedOrPicked();
        }

        /// <summary>The exchange view with the removed meter's unit ID entered, "Exchange the meter" cleared and the box
        /// <paramref name="tick"/> ticked (each posts as it changes), then Exchange with the inputs.</summary>
        private Browser ExchangeOnly(string removed, string tick, Dictionary<string, string> inputs)
        {
            // Posts an empty installable id, then clears the "Exchange the meter" box by posting
            // "", so only parts are exchanged; tick then posts "on" for the part to exchange.
            Browser b = Exchange(removed, "", null);
            AssetWorkSteps.Change(b, "chkInstallMeter", "");
            if (tick != null) AssetWorkSteps.Change(b, tick, "on");
            if (inputs != null) b.Press("btnSave", inputs);
            return b;
        }

        /// <summary>The register in the box (ACLowReg, ACHighReg) of the meter viewer's Associated tab.</summary>
        private string Register(string id, string box)
        {
            Browser b = WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterMeterInfoViewerApplet", id);
            // The register boxes are on the viewer's Associated tab.
            b.Press("TPViewer", value: "tabAssociated");
            return b.Value(box);
        }

        /// <summary>Only the registers: nothing ticked; a single register, typed in the box that opens; a high/low meter's
        /// low register typed, then its high one made with the box's Create link.</summary>
        private void ExchangeOnlyTheRegisters(string single)
        {
            // With nothing ticked the exchange is refused.
            Assert.Contains("Choose what to exchange.", ExchangeOnly(single, null, new Dictionary<string, string>()).Text);
            // single is the meter installed by the exchange with a reading of 3; hl is a new
            // high/low meter.
            string reg = AssetRegisterSteps.NewUnitId("WMR"), low = AssetRegisterSteps.NewUnitId("WMR"), high = AssetRegisterSteps.NewUnitId("WMR"), hl = NewMeter("HL");
            WaterMeterTests.CreateRegister(m_Site, reg);
            WaterMeterTests.CreateRegister(m_Site, low);
            // Shared readings, with a zero reading ticked for the new register; each call below
            // copies it, so the added register ids stay out of it.
            var readings = new Dictionary<string, string> { { "ebExchangeDate", "2026-08-01" }, { "ebRemovableAssetReading", "40" }, { "ebInstallableAssetReading", "0" }, { "chkInstallableAssetZeroReading", "on" } };
            Assert.Contains("The registers and components were exchanged.", ExchangeOnly(single, "chkInstallRegister", new Dictionary<string, string>(readings) { { "ACInstalledLowReg", reg } }).Text);
            Assert.Equal(reg, Register(single, "ACLowReg"));
            string summary = Readings(single);
            // The old register's last reading of 40 after 3 lists 37 37.
            Assert.Contains("08/01/2026 root 40 37 37 False", summary);
            // The new register starts with a zero reading.
            Assert.Contains("08/01/2026 root 0 0 0 False", summary);
            // Removing with 12 lists 12 12, since the previous reading is the new register's 0.
            Assert.Contains("The asset was removed.", Remove(single, new Dictionary<string, string> { { "ebRemovalDate", "2026-09-01" }, { "ebReading", "12" } }).Text);
            summary = Readings(single);
            Assert.Contains("09/01/2026 root 12 12 12 False", summary);
            // In the summary text the new register's zero row comes before the old register's 40
            // row.
            Assert.True(summary.IndexOf("08/01/2026 root 0 0 0") < summary.IndexOf("08/01/2026 root 40 37 37"), summary);

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.InstallWaterMeterApplet");
            AssetWorkSteps.Change(b, "ebAssetId", hl);
            // The high/low meter is installed with both readings, because a low reading alone is
            // refused.
            b.Press("btnSave", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "AddressControl", "7 Mill Road" }, { "ebReading", "5" }, { "ebHighReading", "5" } });
            // Both the removable and the installable high readings are set to 40 for the high/low
            // exchanges below.
            readings["ebRemovableAssetHighReading"] = readings["ebInstallableAssetHighReading"] = "40";
            Assert.Contains("The registers and components were exchanged.", ExchangeOnly(hl, "chkInstallLowRegister", new Dictionary<string, string>(readings) { { "ACInstalledLowReg", low } }).Text);
            b = ExchangeOnly(hl, "chkInstallHighRegister", null);
            // Creates the high register from within the exchange view; Finish puts its id into
            // ACInstalledHighReg.
            b.Press("lblCreateHighRegister");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", high } });
            b.Press("btnFinish");
            Assert.Equal(high, b.Value("ACInstalledHighReg"));
            b.Press("btnSave", readings);
            Assert.Contains("The registers and components were exchanged.", b.Text);
            // Both registers were replaced: the low one in the first exchange and the high one in
            // the second.
            Assert.Equal(low + " " + high, Register(hl, "ACLowReg") + " " + Register(hl, "ACHighReg"));
        }

        /// <summary>The meter's component, as the remove view shows it.</summary>
        private string ComponentOf(string meter)
        {
            var r = new Browser(m_Site.Address);
            r.OpenApplet("Welririx.AssetManagement.Water.RemoveWaterMeterApplet");
            AssetWorkSteps.Change(r, "ebAssetID", meter);
            // Once the asset box posts, the remove view shows the meter's component.
            return r.Value("ACMeterComp");
        }

        /// <summary>The meter that the component is a component of, as its viewer shows it.</summary>
        private string MeterOf(string component)
        {
            Browser v = WaterMeterTests.OpenViewer(m_Site, "Welririx.AssetManagement.Water.WaterComponentInfoViewerApplet", component);
            v.Press("TPViewer", value: "tabAssociated");
            // The master box is on the viewer's Associated tab; "" means the component belongs to
            // no meter.
            return v.Value("ACMaster");
        }

        /// <summary>"Exchange the meter" cleared, the meter component installed with the meter is exchanged for one in no meter
        /// (the create link first puts a new one's ID in the box).</summary>
        private void ExchangeTheMeterComponentAlone()
        {
            // Two components in no meter, the first of them installed as the meter's component.
            string meter = NewMeter(), b1 = NewComponent(""), b2 = NewComponent("");
            Install(meter, "40 Oak Avenue", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "120" }, { "ACMeterComp", b1 } });
            Assert.Equal(b1, ComponentOf(meter));
            Browser b = ExchangeOnly(meter, "chkInstallComponent", null);
            // The exchange view fills the removed component box with the meter's current
            // component.
            Assert.Equal(b1, b.Value("ACRemovedMeterComp"));
            string made = AssetRegisterSteps.NewUnitId("WMC");
            b.Press("lblCreateMeterComponent");
            b.Press("btnNext", new Dictionary<string, string> { { "EBUnitID", made }, { "EBAssetDescription", "strainer" } });
            b.Press("btnFinish");
            // The create link fills the new component's id into the box, but Save then posts b2 in
            // its place, so the meter ends with b2.
            Assert.Equal(made, b.Value("ACInstalledMeterComp"));
            b.Press("btnSave", new Dictionary<string, string> { { "ACInstalledMeterComp", b2 } });
            Assert.Contains("The registers and components were exchanged.", b.Text);
            Assert.Equal(b2, ComponentOf(meter));
        }

        /// <summary>"Exchange the meter" cleared, a child component's row takes another's ID, typed (the removed one's own ID and an unknown
        /// one refused) and then picked with the row's button.</summary>
        private void ExchangeAChildComponentTypedOrPicked()
        {
            string meter = NewMeter();
            Install(meter, "40 Oak Avenue", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "120" } });
            // c1 and c2 belong to the meter, and c3 belongs to none.
            string c1 = NewComponent(meter), c2 = NewComponent(meter), c3 = NewComponent("");
            Browser b = ExchangeOnly(meter, "chkInstallChildComp", null);
            // RowButton gives "button:" followed by the name of c1's row box; the rest of that
            // value is the box itself.
            string cell = b.RowButton("gExchangeComponents", c1, "button:").Substring("button:".Length);
            // Each post of the box is checked at once: the removed component's own id, then an
            // unknown id, then c3, which is accepted.
            AssetWorkSteps.Change(b, cell, c1);
            Assert.Contains("The installed component is the removed one.", b.Text);
            AssetWorkSteps.Change(b, cell, "WMC-none");
            Assert.Contains("No component has this ID.", b.Text);
            AssetWorkSteps.Change(b, cell, c3);
            b.Press("btnSave");
            Assert.Contains("The registers and components were exchanged.", b.Text);
            // c3 now belongs to the meter, and c1 to none.
            Assert.Equal(meter, MeterOf(c3));
            Assert.Equal("", MeterOf(c1));

            b = ExchangeOnly(meter, "chkInstallChildComp", null);
            // This time the row is c3's, since c3 replaced c1 in the first round.
            string button = b.RowButton("gExchangeComponents", c3, "button:");
            cell = button.Substring("button:".Length);
            // Types c1's id without its last character into the row box and presses the row's
            // button, so the search shows the matching components.
            b.Press("gExchangeComponents", new Dictionary<string, string> { { cell, c1.Substring(0, c1.Length - 1) } }, button);
            // Selects the first search result, which fills the row box with c1's full id.
            b.Press("btnSelect", new Dictionary<string, string> { { "gdSearch$row", "0" } });
            Assert.Equal(c1, b.Value(cell));
            b.Press("btnSave");
            Assert.Contains("The registers and components were exchanged.", b.Text);
            Assert.Equal(meter, MeterOf(c1));
            Assert.Equal("", MeterOf(c3));
        }

        [Fact]
        public void ExchangeRefusesAnUninstalledOrUnknownMeterAnInstalledOneToPutInAndAnEarlierDate()
        {
            // removed will be installed, installed stays uninstalled, and other is installed
            // elsewhere.
            string removed = NewMeter(), installed = NewMeter(), other = NewMeter();
            var readings = new Dictionary<string, string> { { "ebExchangeDate", "2026-07-01" }, { "ebRemovableAssetReading", "9" }, { "ebInstallableAssetReading", "1" } };
            // The removable box refuses a meter that is not installed, then an unknown id.
            foreach (var check in new Dictionary<string, string> { { removed, "ebRemovableAssetId: The asset is not installed." }, { "WMTR-none", "ebRemovableAssetId: No asset of this type has this ID." } })
            {
                var b = new Browser(m_Site.Address);
                b.OpenApplet("Welririx.AssetManagement.Water.ExchangeWaterMeterApplet");
                AssetWorkSteps.Change(b, "ebRemovableAssetId", check.Key);
                Assert.Contains(check.Value, b.Text);
            }

            Install(removed, "12 Elm Street", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "5" } });
            Install(other, "7 Mill Road", new Dictionary<string, string> { { "ebInstalledDate", "2026-03-01" }, { "ebReading", "5" } });
            // A meter that is already installed cannot be the one put in.
            Assert.Contains("ebInstallableAssetId: The asset is already installed.", Exchange(removed, other, readings).Text);
            readings["ebExchangeDate"] = "2026-02-01";
            // An exchange date before the removed meter's installed date is refused.
            Assert.Contains("The exchange date must be after the removed asset's installed date.", Exchange(removed, installed, readings).Text);
            // Neither refused exchange moved anything: the removed meter keeps its address, and
            // the other meter still has none.
            Assert.Equal("12 Elm Street", Where(removed));
            Assert.Equal("", Where(installed));
        }
    }
}
