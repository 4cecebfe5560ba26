using System.Collections.Generic;
using Xunit;

namespace Water.Tests
{
    /// <summary>Install, remove and exchange of one asset type (JOBS.md D4, D5) as a person takes them from the home page.
    /// Addresses 2 ("12 Elm Street") and 3 ("40 Oak Avenue") are the stand-in's reference rows.</summary>
    public class AssetWorkSteps
    {
        private const string Ns = "Welririx.AssetManagement.Water.";
        private readonly Site m_Site;
        private readonly AssetRegisterSteps m_Register;
        private readonly string m_Asset, m_Prefix, m_LookupField;

        /// <param name="asset">WaterValve or WaterPump: the name in its applets.</param>
        /// <param name="lookupField">The unit id input of its lookup view.</param>
        public AssetWorkSteps(Site site, string asset, string prefix, string lookupField)
        {
            m_Site = site;
            // The register steps find the asset's lookup through the view named "Lookup" + asset.
            m_Register = new AssetRegisterSteps(site, asset, asset, "Lookup" + asset);
            m_Asset = asset;
            m_Prefix = prefix;
            m_LookupField = lookupField;
        }

        /// <summary>A new asset of the type, not installed: its unit id.</summary>
        public string Create()
        {
            string id = AssetRegisterSteps.NewUnitId(m_Prefix);
            m_Register.Create(new Dictionary<string, string> { { "EBUnitID", id } }, null);
            return id;
        }

        /// <summary>Opens the install, remove or exchange applet (Install, Remove, Exchange).</summary>
        public Browser Open(string job)
        {
            var b = new Browser(m_Site.Address);
            b.OpenApplet(Ns + job + m_Asset + "Applet");
            Assert.EndsWith("/Water/" + m_Asset + "/" + job + m_Asset + ".aspx", b.Url.AbsolutePath);
            return b;
        }

        /// <summary>Types into a box whose change posts the form back, as leaving the box does.</summary>
        public static void Change(Browser b, string box, string value)
        {
            // Posts the form with __EVENTTARGET set to the box's full name. This is how a box
            // whose change posts back reports that change, and the page reacts to the new value
            // before Save.
            b.Press("__EVENTTARGET", new Dictionary<string, string> { { box, value } }, b.NameOf(box));
        }

        /// <param name="pick">Picks the asset with the "..." of the ID box, in place of typing its ID (so does Remove).</param>
        public Browser Install(string id, string address, string date = "2026-03-01", string position = "", bool pick = false)
        {
            Browser b = Open("Install");
            if (pick) Pick(b, "btnInstallableAssetPopup", id, null); else Change(b, "ebAssetId", id);
            // A reading is always posted. The meter views refuse a save with none ("Enter the
            // reading, or record a zero reading.").
            b.Press("btnSave", new Dictionary<string, string> { { "ebInstalledDate", date }, { "AddressControl", address }, { "ebPosition", position }, { "ebReading", "5" } });
            return b;
        }

        public Browser Remove(string id, string date = "2026-06-01", bool pick = false)
        {
            Browser b = Open("Remove");
            if (pick) Pick(b, "btnRemovableAssetPopup", id, null); else Change(b, "ebAssetID", id);
            b.Press("btnSave", new Dictionary<string, string> { { "ebRemovalDate", date }, { "ebReading", "9" } });
            return b;
        }

        /// <param name="pick">Picks both with the "..." of their ID boxes (each picker lists installed assets or uninstalled ones, not the other), in place of typing.</param>
        public Browser Exchange(string removed, string installed, string date = "2026-07-01", bool pick = false)
        {
            Browser b = Open("Exchange");
            // With pick, each picker is asked to leave out the other asset. The removable one
            // lists only installed assets, the installable one only uninstalled ones.
            if (pick) Pick(b, "btnRemovableAssetPopup", removed, installed); else Change(b, "ebRemovableAssetId", removed);
            if (pick) Pick(b, "btnInstallableAssetPopup", installed, removed); else Change(b, "ebInstallableAssetId", installed);
            b.Press("btnSave", new Dictionary<string, string> { { "ebExchangeDate", date }, { "ebRemovableAssetReading", "11" }, { "ebInstallableAssetReading", "1" } });
            return b;
        }

        /// <summary>Presses the "..." <paramref name="button"/> of an ID box and picks <paramref name="id"/>, which the picker lists, and <paramref name="other"/> (where one is given) not.</summary>
        public static void Pick(Browser b, string button, string id, string other)
        {
            b.Press(button);
            // RowButton gives the id when the picker has a row for it and "" when it has none.
            Assert.Equal(id, b.RowButton("gdCodes", id));
            if (other != null) Assert.Equal("", b.RowButton("gdCodes", other));
            // Picking the row closes the picker and fills the ID box.
            b.Press("gdCodes", value: id);
        }

        /// <summary>Where the asset stands, as its info viewer shows it: the address and position ("" for none).</summary>
        public string Where(string id)
        {
            Browser b = m_Register.FindAndOpen(new Dictionary<string, string> { { m_LookupField, id } }, id);
            b.Press("TPViewer", value: "tabLocation");
            Assert.Equal(id, b.Value("EBUnitID"));
            string position = b.Value("EBPosition");
            // Address, then "/" and the position only when there is one, e.g. "12 Elm Street/3" or
            // "12 Elm Street".
            return b.Value("uccAddress") + (position.Length > 0 ? "/" + position : "");
        }
    }
}
