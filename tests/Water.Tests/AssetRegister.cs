using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Water.Tests
{
    /// <summary>The steps of JOBS.md A1 to A3 for one asset type, through the started site.</summary>
    public class AssetRegister
    {
        private readonly Site m_Site;
        private readonly string m_Folder, m_LookupId;

        /// <param name="folder">The asset's view folder, which also names its applets (WaterBackflow: WaterBackflowApplet...).</param>
        /// <param name="lookupId">The unit id input of the lookup view.</param>
        public AssetRegister(Site site, string folder, string lookupId)
        {
            m_Site = site;
            m_Folder = folder;
            m_LookupId = lookupId;
        }

        public static string NewUnitId(string prefix) { return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public string Viewer { get { return "/Water/" + m_Folder + "/" + m_Folder + "InfoViewer.aspx"; } }

        /// <summary>Opens the create applet from the home page and presses Next with <paramref name="inputs"/>.</summary>
        public Browser Next(Dictionary<string, string> inputs)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water." + m_Folder + "Applet");
            Assert.EndsWith("/Water/" + m_Folder + "/Create" + m_Folder + "Asset.aspx", b.Url.AbsolutePath);
            b.Press("btnNext", inputs);
            return b;
        }

        /// <summary>Create page (unit id, description, area), Next to the add page, Finish with <paramref name="add"/>.</summary>
        public Browser Create(string unitId, string description, Dictionary<string, string> add = null)
        {
            Browser b = Next(new Dictionary<string, string> { { "EBUnitID", unitId }, { "EBAssetDescription", description }, { "EBArea", "North" } });
            Assert.EndsWith("/Water/" + m_Folder + "/" + m_Folder + "Add.aspx", b.Url.AbsolutePath);
            b.Press("btnFinish", add);
            return b;
        }

        /// <summary>Looks the asset up by its unit id; the list shows it with <paramref name="description"/>; its row opens the viewer.</summary>
        public Browser FindAndOpen(string unitId, string description)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet("Welririx.AssetManagement.Water.Lookup" + m_Folder);
            b.Press("btnSearch", new Dictionary<string, string> { { m_LookupId, unitId } });
            Assert.Contains("value=\"List\" class=\"current\"", b.Html);
            Assert.Contains(description, b.Text);
            string key = Regex.Match(b.Html, "name=\"[^\"]*gdSearch\" value=\"(\\d+)\"").Groups[1].Value;
            b.Press("gdSearch", value: key);
            Assert.EndsWith(Viewer, b.Url.AbsolutePath);
            Assert.Equal(unitId, b.Value("EBUnitID"));
            return b;
        }

        /// <summary>In the viewer: <paramref name="tab"/>'s input <paramref name="input"/> takes <paramref name="value"/>, with a new description; Update saves both.</summary>
        public void Update(Browser viewer, string tab, string input, string value, string description)
        {
            viewer.Press("TPViewer", new Dictionary<string, string> { { "EBAssetDescription", description } }, tab);
            viewer.Press("button3", new Dictionary<string, string> { { input, value } });
            Assert.Contains("The asset was updated.", viewer.Text);
        }

        /// <summary>A second asset with the unit id of a first: Next and Finish refuse it, and so does the viewer's Update of another asset.</summary>
        public void RefusesADuplicateUnitId(Func<string, Browser> openNew)
        {
            string id = NewUnitId(m_Folder);
            Create(id, "first");

            Browser b = Next(new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.EndsWith("Create" + m_Folder + "Asset.aspx", b.Url.AbsolutePath);
            Assert.Contains("EBUnitID: The unit ID already exists.", b.Text);
            b.Press("btnFinish");
            Assert.EndsWith("Create" + m_Folder + "Asset.aspx", b.Url.AbsolutePath);
            Assert.Contains("The unit ID already exists.", b.Text);

            Browser viewer = openNew(NewUnitId(m_Folder));
            Assert.EndsWith(Viewer, viewer.Url.AbsolutePath);
            viewer.Press("button3", new Dictionary<string, string> { { "EBUnitID", id } });
            Assert.Contains("EBUnitID: The unit ID already exists.", viewer.Text);
            Assert.DoesNotContain("The asset was updated.", viewer.Text);
        }
    }
}
