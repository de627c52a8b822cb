using System.Windows.Forms;

namespace REPEDIT
{
    /// <summary>
    /// The Order pane of the reporting window: a web browser showing the order of the study
    /// being reported (its page address or its HTML).
    /// </summary>
    public class OrderBrowser : Talredex.WND_BaseUserControl
    {
        public WebBrowser webBrowser;

        public OrderBrowser()
        {
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Name = "webBrowser";
            webBrowser.ScriptErrorsSuppressed = true;
            Name = "OrderBrowser";
            Controls.Add(webBrowser);
        }
    }
}
