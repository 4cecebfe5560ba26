// Stand-in for the Welririx platform's child applets (Welririx.UI.Web.ChildVisualApplet): an applet that shows its
// own page (PageUrl) over its caller's, and hands back to it when it closes.
using Welririx.Core;

namespace Welririx.UI.Web
{
    public abstract class ChildVisualApplet : VisualApplet
    {
        /// <summary>Opens the applet's page.</summary>
        public override Result InitView()
        {
            return PageUrl == null ? Result.Error("No page for " + GetType().Name) : OpenModalWindow(PageUrl, Width, Height, GetType().Name);
        }

        /// <summary>Opens the applet's page for <paramref name="key"/>.</summary>
        public virtual Result InitView(object key) { return InitView(); }

        /// <summary>Closes the applet; its caller gets the word that it was saved.</summary>
        public virtual Result DefaultSaveRule() { return CloseModalView(true); }
    }
}
