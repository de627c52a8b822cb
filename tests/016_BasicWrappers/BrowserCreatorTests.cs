/*
 * Asks for a WebView2 browser where WebView2 is not available. The creator falls back to
 * WebBrowserWrapper, which is itself the control it exposes.
 */
using Basic.Wrappers;
using FullViewer.Logging.Implementations;
using Xunit;

namespace Tests.BasicWrappers
{
    public class BrowserCreatorTests
    {
        [Fact]
        public void WithoutWebView2_TheWebBrowserWrapperIsCreated()
        {
            IBrowserComponent browser = BrowserComponentCreator.Create(new LoggerInfra(Qualerex.Infra.Log.PkgID.WND), ForceWebType.WEBVIEW2);

            Assert.False(BrowserComponentCreator.IsWebView2Available());
            Assert.IsType<WebBrowserWrapper>(browser);
            Assert.Same(browser, browser.Control);
        }
    }
}
