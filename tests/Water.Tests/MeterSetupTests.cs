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

        internal static string NewCode(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant(); }

        /// <summary>The meter type picker, its New row, the type's page: code, description, configuration, registers; Save lists it in the picker.</summary>
        internal static Browser DefineMeterType(Site site, string code, bool highLow)
        {
            var b = new Browser(site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.MeterTypePopupApplet");
            b.Press("sGrid", value: "add:");
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            Assert.Equal("1", b.Value("ebMultiplier"));
            var inputs = new Dictionary<string, string> { { "ebCode", code }, { "ebDescription", "type " + code }, { "ddUnitOfMeasure", "GAL" } };
            if (highLow)
            {
                b.Press("btnConfiguration", new Dictionary<string, string> { { "ddConfiguration", "1" } });
                Assert.Equal("1", b.Value("ebHighMultiplier"));
                inputs["ebHighNumberOfDigits"] = "6";
                inputs["ebLowNumberOfDigits"] = "5";
            }
            else
            {
                inputs["ddConfiguration"] = "0";
                inputs["ebNumberOfDials"] = "6";
            }
            b.Press("btnSave", inputs);
            Assert.EndsWith("/AppletHost.aspx", b.Url.AbsolutePath);
            Assert.Contains(code + " type " + code + " GAL", b.Text);
            return b;
        }

        [Fact]
        public void AMeterTypeIsDefinedListedAndOpenedWithItsRegisters()
        {
            string single = NewCode("S"), highLow = NewCode("H");
            DefineMeterType(m_Site, single, false);
            Browser b = DefineMeterType(m_Site, highLow, true);

            b.Press("sGrid", value: "edit:" + highLow);
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            Assert.Equal(highLow, b.Value("ebCode"));
            Assert.Contains("disabled", System.Text.RegularExpressions.Regex.Match(b.Html, "<input[^>]*name=\"ebCode\"[^>]*>").Value);
            Assert.Equal("6", b.Value("ebHighNumberOfDigits"));
            Assert.Equal("5", b.Value("ebLowNumberOfDigits"));
            b.Press("btnSave", new Dictionary<string, string> { { "ebDescription", "changed" } });
            Assert.Contains(highLow + " changed GAL", b.Text);

            b.Press("btnSearch", new Dictionary<string, string> { { "ebMeterCode", single } });
            Assert.Contains(single, b.Text);
            Assert.DoesNotContain(highLow, b.Text);
        }

        [Fact]
        public void AMeterTypeCodeThatExistsIsRefused()
        {
            string code = NewCode("D");
            Browser b = DefineMeterType(m_Site, code, false);
            b.Press("sGrid", value: "add:");
            b.Press("btnSave", new Dictionary<string, string> { { "ebCode", code }, { "ebDescription", "again" }, { "ddConfiguration", "0" } });
            Assert.EndsWith("/Water/WaterMeter/ManageWaterMeterType.aspx", b.Url.AbsolutePath);
            Assert.Contains("A record with this code exists already.", b.Text);

            b.Press("btnSave", new Dictionary<string, string> { { "ebCode", "" } });
            Assert.Contains("ebCode: A value is required.", b.Text);
        }
    }
}
