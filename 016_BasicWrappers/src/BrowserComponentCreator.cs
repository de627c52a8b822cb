using FullViewer.Logging.Abstractions;
using System;
using Microsoft.Web.WebView2.Core;

namespace Basic.Wrappers
{
    /// <summary>
    /// Which browser a caller asks for. NONE lets the creator choose.
    /// </summary>
    public enum ForceWebType
    {
        NONE,
        WEBBROWSER,
        WEBVIEW2
    }

    /// <summary>
    /// Creates the browser wrapper behind IBrowserComponent. WebView2 is used only where its runtime
    /// can be had (Windows with the runtime installed); elsewhere, e.g. under Mono, the Windows Forms
    /// WebBrowser wrapper is created.
    /// </summary>
    public static class BrowserComponentCreator
    {
        public static IBrowserComponent Create(ILogger logger, ForceWebType forceWebType = ForceWebType.NONE)
        {
            if (forceWebType != ForceWebType.WEBBROWSER && IsWebView2Available())
            {
                return new WebViewWrapper(logger);
            }
            return new WebBrowserWrapper(logger);
        }

        public static bool IsWebView2Available()
        {
            if (Type.GetType("Mono.Runtime") != null || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }
            try
            {
                return !string.IsNullOrEmpty(CoreWebView2Environment.GetAvailableBrowserVersionString());
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
