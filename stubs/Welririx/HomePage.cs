// Stand-in for the Welririx platform's home page: lists every applet class of the Water module (by
// reflection), grouped by the asset type whose view folder or prefix the class names; each link starts it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Welririx.Core.Data;

namespace Welririx.UI.Web
{
    public class HomePage : System.Web.UI.Page
    {
        protected Literal litApplets;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var types = Database.Query("SELECT Description, Folder, Prefix FROM ASSETMANAGEMENT.AssetType", null).Rows.Cast<DataRow>()
                .Select(r => new { Name = Convert.ToString(r["Description"]), Folder = Convert.ToString(r["Folder"]), Prefix = Convert.ToString(r["Prefix"]) })
                .ToList();
            var applets = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == "Welririx.AssetManagement.Water")
                .SelectMany(a => a.GetTypes())
                .Where(t => typeof(VisualApplet).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.Name);
            var groups = new SortedDictionary<string, List<Type>>();
            foreach (Type t in applets)
            {
                var match = types.Where(x => t.Name.Contains(x.Folder)).OrderByDescending(x => x.Folder.Length).FirstOrDefault()
                    ?? types.Where(x => x.Prefix.Length > 0 && t.Name.StartsWith(x.Prefix) && t.Name.Length > x.Prefix.Length && char.IsUpper(t.Name[x.Prefix.Length])).OrderByDescending(x => x.Prefix.Length).FirstOrDefault();
                string group = match == null ? "Other" : match.Name;
                if (!groups.ContainsKey(group)) groups[group] = new List<Type>();
                groups[group].Add(t);
            }
            StringBuilder sb = new StringBuilder();
            foreach (var g in groups)
            {
                sb.AppendFormat("<h2>{0}</h2><ul>", HttpUtility.HtmlEncode(g.Key));
                foreach (Type t in g.Value)
                    sb.AppendFormat(typeof(InfoViewerApplet).IsAssignableFrom(t)
                        ? "<li><a href=\"AppletHost.aspx?Applet={0}\">{1}</a> <form style=\"display:inline\" method=\"get\" action=\"AppletHost.aspx\"><input type=\"hidden\" name=\"Applet\" value=\"{2}\" />"
                            + "unit ID <input name=\"ID\" /> <button type=\"submit\">Open</button></form></li>"
                        : "<li><a href=\"AppletHost.aspx?Applet={0}\">{1}</a></li>", HttpUtility.UrlEncode(t.FullName), HttpUtility.HtmlEncode(t.Name), HttpUtility.HtmlAttributeEncode(t.FullName));
                sb.Append("</ul>");
            }
            litApplets.Text = sb.ToString();
        }
    }
}
