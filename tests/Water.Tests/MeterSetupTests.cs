/*
 * Defines meter types, problem codes and reader codes on the shared site and checks their pickers,
 * the refusal of a code that already exists, and the required code. DefineMeterType opens the
 * meter type picker, adds a type with either a single dial or high/low registers, and checks that
 * the picker lists it. DefineCode saves a problem or reader code from its applet and returns
 * whatever page follows. NewCode and DefineCode are also called from MeterWorkTests. Refusal
 * checks post again on the page a helper returned, so they reuse that helper's session.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>JOBS.md E1 to E3: meter types, problem codes and reader codes, through the started site.</summary>
    [Collection("Site")]
    public class MeterSetupTests
    {
        private readonly Site m_Site;

        public MeterSetupTests(Site site) { m_Site = site; }

        /// <summary>
        /// The prefix followed by the first six hex digits of a new Guid in upper case, for example
        /// "S" + "3F9A0C" gives "S3F9A0C".
        /// </summary>
        internal static string NewCode(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant(); }

        /// <summary>The meter type picker, its New row, the type's page: code, description, configuration, registers; Save lists it in the picker.</summary>
        internal static Browser DefineMeterType(Site site, string code, bool highLow)
        {
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet");
            // "add:" is the value that the picker's New row posts to sGrid, and it opens the type
            // page empty.
            b.Press("sGrid", value: "add:");
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            // A new type starts with a multiplier of 1.
            Assert.Equal("1", b.Value("ebMultiplier"));
            // Code, description and unit of measure are shared by both configurations; the branch
            // below adds the configuration's own fields.
            var inputs = new Dictionary<string, string> { { "ebCode", code }, { "ebDescription", "type " + code }, { "ddUnitOfMeasure", "GAL" } };
            if (highLow)
            {
                // High/low needs its own post of ddConfiguration before Save, so the page shows
                // the high multiplier (1 by default) and the digit boxes filled next.
                b.Press("btnConfiguration", new Dictionary<string, string> { { "ddConfiguration", "HighRead" } });
                Assert.Equal("1", b.Value("ebHighMultiplier"));
                inputs["ebHighNumberOfDigits"] = "6";
                inputs["ebLowNumberOfDigits"] = "5";
            }
            else
            {
                // A single dial needs no extra post: the configuration and its six dials go in
                // with Save.
                inputs["ddConfiguration"] = "ONEDIAL";
                inputs["ebNumberOfDials"] = "6";
            }
            b.Press("btnSave", inputs);
            // A successful Save returns to the picker page, which lists the code, the description
            // "type " + code and the GAL unit.
            Assert.EndsWith("/AppletHost.aspx", b.Url.AbsolutePath);
            Assert.Contains(code + " type " + code + " GAL", b.Text);
            return b;
        }

        [Fact]
        public void AMeterTypeIsDefinedListedAndOpenedWithItsRegisters()
        {
            // One single-dial code and one high/low code, both fresh.
            string single = NewCode("S"), highLow = NewCode("H");
            DefineMeterType(m_Site, single, false);
            DefineMeterType(m_Site, highLow, true);

            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet");
            // RowButton finds the value of the "edit:" button on the high/low type's row, which
            // opens that type for editing.
            b.Press("sGrid", value: b.RowButton("sGrid", highLow, "edit:"));
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            Assert.Equal(highLow, b.Value("ebCode"));
            // Takes the HTML of the ebCode input; "disabled" shows that the code of an existing
            // type cannot be changed.
            Assert.Contains("disabled", System.Text.RegularExpressions.Regex.Match(b.Html, "<input[^>]*name=\"ebCode\"[^>]*>").Value);
            Assert.Equal("6", b.Value("ebHighNumberOfDigits"));
            Assert.Equal("5", b.Value("ebLowNumberOfDigits"));
            // Only the description is posted, and the picker row shows the change while keeping
            // the code and unit.
            b.Press("btnSave", new Dictionary<string, string> { { "ebDescription", "changed" } });
            Assert.Contains(highLow + " changed GAL", b.Text);

            // Searching for the single type's code must leave the high/low type out of the list.
            b.Press("btnSearch", new Dictionary<string, string> { { "ebMeterCode", single } });
            Assert.Contains(single, b.Text);
            Assert.DoesNotContain(highLow, b.Text);
        }

        [Fact]
        public void TheMeterLookupPicksAMeterTypeFromThePicker()
        {
            string code = NewCode("L");
            DefineMeterType(m_Site, code, false);
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.LookupWaterMeter");
            // The lookup's meter type button opens the same picker, which must list the newly
            // defined type.
            b.Press("btnMeterType");
            Assert.Contains(code + " type " + code, b.Text);
            // Picking the type's row puts its code into the lookup's EBMeterType box.
            b.Press("sGrid", value: b.RowButton("sGrid", code));
            Assert.Equal(code, b.Value("EBMeterType"));
        }

        [Fact]
        public void AMeterTypeCodeThatExistsIsRefused()
        {
            string code = NewCode("D");
            Browser b = DefineMeterType(m_Site, code, false);
            // The returned page is the picker, so the "add:" value opens a new type page again.
            b.Press("sGrid", value: "add:");
            // The same code posted once more stays on the type page with the duplicate message
            // instead of returning to the picker.
            b.Press("btnSave", new Dictionary<string, string> { { "ebCode", code }, { "ebDescription", "again" }, { "ddConfiguration", "ONEDIAL" } });
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            Assert.Contains("A record with this code exists already.", b.Text);

            // An empty code gives the required message, which is prefixed with the box's name.
            b.Press("btnSave", new Dictionary<string, string> { { "ebCode", "" } });
            Assert.Contains("ebCode: A value is required.", b.Text);
        }
    
        /// <summary>Opens a code's applet from the home page and saves a new code: the applet closes to the home page.</summary>
        internal static Browser DefineCode(Site site, string applet, string code, Dictionary<string, string> more = null)
        {
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water." + applet);
            var inputs = new Dictionary<string, string> { { "ebCode", code }, { "ebDescription", "code " + code } };
            // Values in more are added to the inputs and override code or description where their
            // keys match.
            if (more != null) foreach (var m in more) inputs[m.Key] = m.Value;
            b.Press("btnSave", inputs);
            return b;
        }

        [Fact]
        public void AProblemCodeIsStoredOnceAndItsRequestAndWorkOrderNeedTheirLicences()
        {
            string code = NewCode("P");
            // A new code saves and returns to the home page, Default.aspx.
            Browser b = DefineCode(m_Site, "WaterMeterProblemCodeApplet", code);
            Assert.EndsWith("/Default.aspx", b.Url.AbsolutePath);

            // The same code again, this time with chkException ticked, stays on the problem code
            // page with the duplicate message.
            b = DefineCode(m_Site, "WaterMeterProblemCodeApplet", code, new Dictionary<string, string> { { "chkException", "on" } });
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterProblemCode.aspx", b.Url.AbsolutePath);
            Assert.Contains("A code with this name exists already.", b.Text);
            // Each of the three request and work order boxes must be disabled, as the fact's name
            // ties them to licences.
            foreach (string box in new[] { "ebRequestType", "ebWorkOrder", "ebStandardWorkOrder" })
                Assert.Contains("disabled", System.Text.RegularExpressions.Regex.Match(b.Html, "<input[^>]*name=\"" + box + "\"[^>]*>").Value);

            // An empty code on the same page gives the required message.
            b.Press("btnSave", new Dictionary<string, string> { { "ebCode", "" } });
            Assert.Contains("ebCode: A value is required.", b.Text);
        }

        [Fact]
        public void AReaderCodeIsListedInTheReaderCodePicker()
        {
            string code = NewCode("R");
            Browser b = DefineCode(m_Site, "WaterMeterReaderCodeApplet", code);
            Assert.EndsWith("/Default.aspx", b.Url.AbsolutePath);
            // The reader code picker is opened by address and searched for the new code, which it
            // must list with its description "code " + code.
            b.Get("/AppletHost.aspx?Applet=Welririx.AssetManagement.MeterReaderCodePopUpApplet");
            b.Press("btnFind", new Dictionary<string, string> { { "ebFind", code } });
            Assert.Contains(code + " code " + code, b.Text);

            // A second DefineCode with the same code must give the duplicate message.
            b = DefineCode(m_Site, "WaterMeterReaderCodeApplet", code);
            Assert.Contains("A code with this name exists already.", b.Text);
        }

        [Fact]
        public void ReadyToBillOpensItsHoursAndTheRequestAndWorkOrderStayHiddenWithoutTheirLicences()
        {
            // A new reader code page: the request type and work order inputs are absent, and the
            // after hours box is disabled.
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.WaterMeterReaderCodeApplet");
            Assert.DoesNotContain("name=\"ebRequestType\"", b.Html);
            Assert.DoesNotContain("name=\"ebWorkOrder\"", b.Html);
            Assert.Contains("disabled", System.Text.RegularExpressions.Regex.Match(b.Html, "<input[^>]*name=\"ebAfterHours\"[^>]*>").Value);
            // Saving with only ready-to-bill ticked fails on the empty code, but the returned page
            // fills after hours with 24 and enables it.
            b.Press("btnSave", new Dictionary<string, string> { { "chkAssetReadyToBill", "on" } });
            Assert.Contains("ebCode: A value is required.", b.Text);
            Assert.Equal("24", b.Value("ebAfterHours"));
            Assert.DoesNotContain("disabled", System.Text.RegularExpressions.Regex.Match(b.Html, "<input[^>]*name=\"ebAfterHours\"[^>]*>").Value);
        }
    }
}
