using FullViewer.Logging.Abstractions;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Basic.Wrappers
{
    /// <summary>
    /// Hosts the older WebBrowser control behind IBrowserComponent. The control is hidden while a
    /// page loads and shown again when its document completes.
    /// </summary>
    public class WebBrowserWrapper : UserControl, IBrowserComponent
    {
        private WebBrowser webBrowser;
        /// <summary>
        /// Holds the last requested script call. It is replayed after every later document
        /// completes, not only the next one, because it is never cleared.
        /// </summary>
        private Tuple<string, object[]> scriptInvokeData = null;
        private readonly ILogger logger;

        public WebBrowserWrapper(ILogger _logger)
        {
            this.logger = _logger;
            InitializeComponent();
            initWebBrowser();
        }

        public Control Control => this;

        Task<string> IBrowserComponent.ExecuteScript(string id)
        {
            logger.CreateMessage().Info("Execute {0}", id);
            // The string is evaluated through the page's eval function; Document is null before
            // any page has loaded.
            return Task.FromResult((string)webBrowser.Document.InvokeScript("eval", new object[] { id }));
        }

        string IBrowserComponent.GetAbsuluteUri() { return webBrowser.Document.Url.AbsoluteUri; }

        string IBrowserComponent.GetLocalPath() { return webBrowser.Document.Url.LocalPath; }

        void IBrowserComponent.InvokeScript(string funcName, params object[] funcArgs)
        {
            SetScriptToInvoke(funcName, funcArgs);
        }

        void IBrowserComponent.InvokeScriptImmediately(string funcName, params object[] funcArgs)
        {
            // The call is stored as well as run, so it also runs again after the next
            // DocumentCompleted.
            SetScriptToInvoke(funcName, funcArgs);

            if (webBrowser != null && webBrowser.Document != null)
            {
                webBrowser.Document.InvokeScript(scriptInvokeData.Item1, scriptInvokeData.Item2);
            }
        }

        void IBrowserComponent.Navigate(string sURL)
        {
            logger.CreateMessage().Info("Navigating to {0}", sURL);
            // Hidden until webBrowser_NavigationCompleted sets Visible again, so a partly loaded
            // page is not shown.
            webBrowser.Visible = false;
            webBrowser.Navigate(sURL);
        }

        void IBrowserComponent.NavigateToString(string htmlContentString)
        {
            // Needs a loaded Document; OpenNew(false) replaces the current document without adding
            // a history entry.
            webBrowser.Document.OpenNew(false).Write(htmlContentString);
        }

        void IBrowserComponent.RegisterNavigationCompleted(EventHandler<IWrapperNavigationCompletedEventArgs> func)
        {
            if (webBrowser == null) return;

            // Each call adds another handler, and none is ever removed, so registering twice calls
            // func twice.
            WebBrowserDocumentCompletedEventHandler _func = delegate (object obj, WebBrowserDocumentCompletedEventArgs args) { func(obj, new WebBrowserWrapperNavigationCompletedEventArgs(args)); };
            webBrowser.DocumentCompleted += _func;
        }

        void IBrowserComponent.RegisterNavigationStartingCallback(EventHandler<IWrapperNavigationStartingEventArgs> func)
        {
            if (webBrowser == null) return;

            WebBrowserNavigatingEventHandler _func = delegate (object obj, WebBrowserNavigatingEventArgs args) { func(obj, new WebBrowserWrapperNavigationStartingEventArgs(args)); };
            webBrowser.Navigating += _func;
        }

        void IBrowserComponent.RegisterPostmessageCallback(PostMessageCallBack func)
        {
            communicationObject como = new communicationObject(func);
            // Only one scripting object exists per control, so a later registration replaces the
            // earlier callback.
            webBrowser.ObjectForScripting = como;
        }

        void IBrowserComponent.SetZoomFactor(double zoomFactor)
        {
            int OLECMDID_OPTICAL_ZOOM = 63;
            int OLECMDEXECOPT_DONTPROMPTUSER = 2;
            Object p = webBrowser.ActiveXInstance;
            // The optical zoom takes a percentage: 1.5 becomes 150. The value is clamped to
            // 10..1000, so 0.05 gives 10 and 20 gives 1000.
            Object zoomobj = (int)Math.Round(Math.Max(10, Math.Min(1000, zoomFactor * 100)));

            ((dynamic)p).ExecWB(OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT_DONTPROMPTUSER, zoomobj, zoomobj);
        }

        void IBrowserComponent.Stop()
        {
            webBrowser.Stop();
        }

        #region Private

        private void InitializeComponent()
        {
            this.webBrowser = new WebBrowser();
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.BackColor = Color.Black;
            this.webBrowser.ForeColor = Color.Black;
            this.webBrowser.TabStop = false;
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Visible = true;

            this.BackColor = Color.Black;
            this.ForeColor = Color.Black;

            this.Controls.Add(this.webBrowser);
        }

        private void initWebBrowser()
        {
            this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_NavigationCompleted);
        }

        /// <summary>
        /// Runs for every completed document, including frames, so the stored script may run more
        /// than once per navigation.
        /// </summary>
        private void webBrowser_NavigationCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.webBrowser.Visible = true;
            if (scriptInvokeData != null)
            {
                this.webBrowser.Document.InvokeScript(scriptInvokeData.Item1, scriptInvokeData.Item2);
            }
        }

        private void SetScriptToInvoke(string funcName, params object[] funcArgs)
        {
            this.scriptInvokeData = new Tuple<string, object[]>(funcName, funcArgs);
        }

        void IBrowserComponent.SetColorsToWebControl(string themeBackgroundColor, string themeTextColor)
        {
            var backgroundColor = ConvertFromRgbToColor(themeBackgroundColor);
            var textColor = ConvertFromRgbToColor(themeTextColor);

            SetWebBrowserColors(backgroundColor, textColor);
        }

        void IBrowserComponent.SetColorsToWebControl(Color themeBackgroundColor, Color themeTextColor)
        {
            SetWebBrowserColors(themeBackgroundColor, themeTextColor);
        }

        void IBrowserComponent.SetFocusToWebControl()
        {
            this.webBrowser.Focus();
            this.Focus();
        }

        private void SetWebBrowserColors(Color themeBackgroundColor, Color themeTextColor)
        {
            this.webBrowser.BackColor = themeBackgroundColor;
            this.webBrowser.ForeColor = themeTextColor;

            this.BackColor = themeBackgroundColor;
            this.ForeColor = themeTextColor;
        }

        /// <summary>
        /// Expects "r,g,b" as decimal integers, for example "30,30,30". Fewer parts throw
        /// IndexOutOfRangeException, and a non-number throws FormatException. Any parts after the
        /// third are parsed but ignored.
        /// </summary>
        private Color ConvertFromRgbToColor(string rgbColor)
        {
            int[] rgbColors = Array.ConvertAll(rgbColor.Split(','), int.Parse);
            return Color.FromArgb(rgbColors[0], rgbColors[1], rgbColors[2]);
        }

        #endregion Private
    }

    /// <summary>
    /// ComVisible is required so the page script can call PostMessage through window.external.
    /// </summary>
    [ComVisible(true)]
    public class communicationObject
    {
        private readonly PostMessageCallBack m_postmsgCallback;

        public communicationObject(PostMessageCallBack postMsgCallback)
        {
            m_postmsgCallback = postMsgCallback;
        }

        /// <summary>
        /// With a null callback the message is dropped.
        /// </summary>
        public virtual void PostMessage(string eventType, string data)
        {
            if (m_postmsgCallback != null)
            {
                m_postmsgCallback(eventType, data);
            }
        }
    }

    public class WebBrowserWrapperNavigationCompletedEventArgs : IWrapperNavigationCompletedEventArgs
    {
        private WebBrowserDocumentCompletedEventArgs _encapsulatedEventArgs;

        public WebBrowserWrapperNavigationCompletedEventArgs(WebBrowserDocumentCompletedEventArgs encapsulatedEventArgs)
        {
            _encapsulatedEventArgs = encapsulatedEventArgs;
        }

        EventArgs IWrapperNavigationCompletedEventArgs.EncapsulatedEventArgs => _encapsulatedEventArgs;
    }

    public class WebBrowserWrapperNavigationStartingEventArgs : IWrapperNavigationStartingEventArgs
    {
        private WebBrowserNavigatingEventArgs _encapsulatedEventArgs;

        public WebBrowserWrapperNavigationStartingEventArgs(WebBrowserNavigatingEventArgs encapsulatedEventArgs)
        {
            _encapsulatedEventArgs = encapsulatedEventArgs;
        }

        Uri IWrapperNavigationStartingEventArgs.Uri => _encapsulatedEventArgs.Url;

        EventArgs IWrapperNavigationStartingEventArgs.EncapsulatedEventArgs => _encapsulatedEventArgs;

        bool IWrapperNavigationStartingEventArgs.Cancel { get => _encapsulatedEventArgs.Cancel; set => _encapsulatedEventArgs.Cancel = value; }
    }
}
