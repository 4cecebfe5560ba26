/*
 * Starts the site under test once for a whole test collection and drives it over HTTP the way a
 * person at a browser would. Site runs `bash ./start` from the directory that holds Water.sln,
 * passing free loopback ports and a fresh temporary run/site directory as environment variables.
 * It then polls /Default.aspx until the page mentions "Water", and on dispose runs `./start stop`
 * with the same RUN directory. Browser keeps a cookie session and the last response's URL and
 * HTML. Its readers parse whatever page was loaded last, so each Press works on the page the
 * previous Get or Press left behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace Water.Tests
{
    /// <summary>The site, started once through ./start on free ports, stopped by ./start stop.</summary>
    public class Site : IDisposable
    {
        public readonly string Address;
        /// <summary>
        /// m_Top is the repository root found by walking upward. m_Run is passed as RUN to both
        /// start and stop, so the stop command acts on the same run directory the start used.
        /// </summary>
        private readonly string m_Top, m_Run;
        /// <summary>
        /// The long-running start process, kept so Dispose can kill it if `./start stop` leaves it
        /// alive.
        /// </summary>
        private readonly Process m_Start;

        public Site()
        {
            // CodeBase is a URI, so LocalPath turns the test assembly's location into a file path
            // to begin the upward search from.
            m_Top = Path.GetDirectoryName(new Uri(typeof(Site).Assembly.CodeBase).LocalPath);
            while (!File.Exists(Path.Combine(m_Top, "Water.sln"))) m_Top = Path.GetDirectoryName(m_Top);
            // A new GUID-named temp directory for each Site, so RUN and SITE state from another
            // run is not picked up.
            string tmp = Path.Combine(Path.GetTempPath(), "water-tests-" + Guid.NewGuid().ToString("N"));
            m_Run = Path.Combine(tmp, "run");
            // Two ports, one passed as PORT and one as FCGI_PORT. Only PORT goes into Address.
            int port = FreePort(), fcgi = FreePort();
            Address = "http://127.0.0.1:" + port;
            // UseShellExecute must be false both to redirect the streams and to set
            // EnvironmentVariables. Both streams are redirected so the script's output can go into
            // the startup error message.
            var info = new ProcessStartInfo("bash", "./start") { WorkingDirectory = m_Top, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["PORT"] = port.ToString();
            info.EnvironmentVariables["FCGI_PORT"] = fcgi.ToString();
            info.EnvironmentVariables["RUN"] = m_Run;
            info.EnvironmentVariables["SITE"] = Path.Combine(tmp, "site");
            // Drops every inherited variable whose name starts with MSBuild, in any case, so the
            // test host's build environment doesn't reach ./start. ToList snapshots the keys
            // because the loop removes from the same collection.
            foreach (string k in info.EnvironmentVariables.Keys.Cast<string>().Where(k => k.StartsWith("MSBuild", StringComparison.OrdinalIgnoreCase)).ToList())
                info.EnvironmentVariables.Remove(k);
            m_Start = Process.Start(info);
            // Collects stdout and stderr in arrival order. The lock is needed because the two
            // handlers can run concurrently.
            var log = new System.Text.StringBuilder();
            m_Start.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            m_Start.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            // Asynchronous reading starts only after the handlers are attached. It keeps the pipes
            // drained, so the script doesn't block on a full buffer while the loop below waits.
            m_Start.BeginOutputReadLine();
            m_Start.BeginErrorReadLine();
            // Startup gets four minutes from this point.
            DateTime until = DateTime.Now.AddMinutes(4);
            while (true)
            {
                // Ready means a GET of the home page whose body contains "Water". Browser.Get
                // asserts a success status, so an error page throws into the catch just like a
                // refused connection.
                try { if (new Browser(Address).Get("/Default.aspx").Contains("Water")) break; }
                catch (Exception e) { if (DateTime.Now > until || m_Start.HasExited) throw new Exception("./start: " + log, e); }
                // Waits one second between attempts.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Binding port 0 lets the OS choose an unused loopback port, which is read back and
        /// released. It is only known to be free at the moment of the check.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Runs `./start stop` with the same RUN value and waits for it to finish. It then kills
        /// the original start process only if it is still running.
        /// </summary>
        public void Dispose()
        {
            var info = new ProcessStartInfo("bash", "./start stop") { WorkingDirectory = m_Top, UseShellExecute = false };
            info.EnvironmentVariables["RUN"] = m_Run;
            Process.Start(info).WaitForExit();
            if (!m_Start.HasExited) m_Start.Kill();
        }
    }

    /// <summary>
    /// xUnit creates one Site for all test classes marked [Collection("Site")] and disposes it
    /// after the last of them. Tests in one collection run one at a time, so they don't race on the
    /// site.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>A person at a browser: follows links and redirects, fills a form's inputs, presses its buttons.</summary>
    public class Browser
    {
        /// <summary>
        /// Each Browser owns its HttpClient and CookieContainer, so two Browsers are two separate
        /// sessions. The default handler follows redirects, so Url ends up as the final page.
        /// </summary>
        private readonly HttpClient m_Client;
        private readonly string m_Address;
        /// <summary>
        /// Url and Html describe the last response and are replaced by every Get or Press.
        /// </summary>
        public Uri Url { get; private set; }
        public string Html { get; private set; }

        public Browser(string address)
        {
            m_Address = address;
            // Two-minute timeout per request.
            m_Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(2) };
        }

        /// <summary>
        /// The path is resolved against the base address, so a leading slash gives a site-root
        /// path.
        /// </summary>
        public string Get(string path) { return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(m_Address), path))); }

        /// <summary>Opens an applet from the home page's link.</summary>
        public string OpenApplet(string className)
        {
            // Loads the home page and looks for an AppletHost.aspx link whose Applet parameter is
            // the URL-encoded class name, regex-escaped. For a name like "A.B.C", the dots are
            // unchanged by encoding and escaped for the regex.
            Get("/Default.aspx");
            Match link = Regex.Match(Html, "href=\"(AppletHost.aspx\\?Applet=" + Regex.Escape(HttpUtility.UrlEncode(className)) + ")\"");
            Assert.True(link.Success, "the home page lists " + className);
            // Follows the captured relative href from the site root.
            return Get("/" + link.Groups[1].Value);
        }

        private string Send(HttpRequestMessage request)
        {
            // Blocks on the task, so every Browser call is synchronous.
            HttpResponseMessage r = m_Client.SendAsync(request).Result;
            // Html and Url are stored before the status assertion, so after a failure the error
            // page stays readable and is shown in the assertion message.
            Html = r.Content.ReadAsStringAsync().Result;
            // RequestMessage holds the request as last sent, which after redirects is the final
            // URI rather than the one passed in.
            Url = r.RequestMessage.RequestUri;
            Assert.True(r.IsSuccessStatusCode, (int)r.StatusCode + " " + Url + "\n" + Html);
            return Html;
        }

        /// <summary>The name of the form field whose control id is <paramref name="id"/>.</summary>
        public string NameOf(string id)
        {
            // Matches a name that equals the id or ends in "$" + id, so an id like "btnSave" finds
            // a nested name such as "x$y$btnSave". The first such name in the page wins.
            Match m = Regex.Matches(Html, "name=\"([^\"]*)\"").Cast<Match>().FirstOrDefault(x => x.Groups[1].Value == id || x.Groups[1].Value.EndsWith("$" + id));
            Assert.True(m != null, "the view has " + id);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// Goes through Fields, so it returns what a post would send. An unchecked checkbox has no
        /// entry and the lookup throws; a select with no selected option gives "".
        /// </summary>
        public string Value(string id) { return Fields()[NameOf(id)]; }

        /// <summary>The key of the grid's first row, as its row buttons post it.</summary>
        public string RowKey(string grid) { return Regex.Match(Html, "name=\"[^\"]*" + grid + "\" value=\"(\\d+)\"").Groups[1].Value; }

        /// <summary>What the button (its value beginning with <paramref name="prefix"/>) of the grid's row showing <paramref name="text"/> posts.</summary>
        public string RowButton(string grid, string text, string prefix = "")
        {
            // Singleline lets the pattern span lines. Each (?:(?!</tr>).) step stops at a row end,
            // so the cell exactly matching text and the button after it stay in one row. The lazy
            // second part takes the first input named ...grid whose value starts with prefix. grid
            // and prefix are used as regex fragments, and no match gives "".
            return Regex.Match(Html, "<tr>(?:(?!</tr>).)*<td>" + Regex.Escape(text) + "</td>(?:(?!</tr>).)*?name=\"[^\"]*" + grid + "\" value=\"(" + prefix + "[^\"]*)\"", RegexOptions.Singleline).Groups[1].Value;
        }

        public Dictionary<string, string> Fields()
        {
            var f = new Dictionary<string, string>();
            // Every input in the page is read, whatever form it sits in.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attr(m.Value, "type");
                // Submit inputs are left out because Press adds only the pressed button.
                // Checkboxes without a checked attribute are left out, as a browser would leave
                // them out of the post.
                if (type == "submit" || (type == "checkbox" && Attr(m.Value, "checked") == null)) continue;
                // A checked box without a value posts "on"; any other input without a value posts
                // "". A later input with the same name overwrites an earlier one.
                f[Attr(m.Value, "name")] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            // Names and content are HTML-decoded, and every leading CR and LF is trimmed from the
            // content.
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                f[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // Only an option written as selected="selected" followed by value="..." is
                // recognised; otherwise the select posts "".
                Match sel = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                f[HttpUtility.HtmlDecode(m.Groups[1].Value)] = sel.Success ? HttpUtility.HtmlDecode(sel.Groups[1].Value) : "";
            }
            return f;
        }

        private static string Attr(string tag, string name)
        {
            // The leading \s keeps a search for "name" from matching inside a longer attribute
            // such as "xname". Returns the decoded value, or null when the attribute is absent or
            // has no quoted value.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Fills inputs by control id and presses the button with that id (or posts name=value for a tab or row button).</summary>
        public string Press(string button, Dictionary<string, string> inputs = null, string value = null)
        {
            // Starts from the current page's form values, so anything not overridden is posted
            // back unchanged, hidden state fields included.
            var f = Fields();
            // Overrides are keyed by control id and mapped to full field names through NameOf, so
            // each id must be on the current page or the assertion fails.
            if (inputs != null) foreach (var i in inputs) f[NameOf(i.Key)] = i.Value;
            string name = NameOf(button);
            // An explicit value is used for tab and row buttons, for example "tabComments" or
            // "$remove". Otherwise the value attribute of the input named like the button is used.
            f[name] = value ?? Attr(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value, "value");
            // Takes the first form's action, decoding entities such as &amp; in its query string.
            string action = HttpUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            // Resolved against the current Url, so a relative action posts within the page's
            // directory, and an empty action posts back to the same page.
            return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = new FormUrlEncodedContent(f) });
        }

        /// <summary>The page's text without its tags.</summary>
        public string Text { get { return Regex.Replace(HttpUtility.HtmlDecode(Regex.Replace(Html, "<[^>]+>", " ")), "\\s+", " "); } }
    }
}
