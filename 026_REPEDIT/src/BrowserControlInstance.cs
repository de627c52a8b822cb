using System.Windows.Forms;

namespace REPUI
{
    /// <summary>
    /// A page of the report editor's document bar that shows one rendered report (a prior
    /// version) in a web browser filling the page. REPUI's browser control of this name is not in
    /// 002_REPUI, so the editor holds it.
    /// </summary>
    public class BrowserControlInstance : Talredex.WND_BaseUserControl
    {
        public WebBrowser webBrowser;

        public BrowserControlInstance()
        {
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            Controls.Add(webBrowser);
        }
    }
}
