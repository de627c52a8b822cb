/*
 * Builds a web control on a blank page, finds the content control it hosts and checks that SetURL
 * reaches that content's URL; the message send only has to complete without throwing.
 */
using System.Windows.Forms;
using Talredex;
using Xunit;

namespace Tests.Talredex
{
    public class WebWindowTests
    {
        [Fact]
        public void WebControl_HostsTheBrowser_AndFollowsSetURL()
        {
            using (Wnd_WebControl web = new Wnd_WebControl("about:blank"))
            {
                Wnd_WebContentImpl content = find(web);
                Assert.NotNull(content);
                web.SetURL("about:blank#chat");
                Assert.Equal("about:blank#chat", content.URL);
                web.SendMsgToWebContainer("link", "{}");
            }
        }

        /// <summary>
        /// Depth-first search that returns the first web content control found, or null when the
        /// tree holds none.
        /// </summary>
        private static Wnd_WebContentImpl find(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Wnd_WebContentImpl) return (Wnd_WebContentImpl)child;
                Wnd_WebContentImpl w = find(child);
                if (w != null) return w;
            }
            return null;
        }
    }
}
