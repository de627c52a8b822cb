using FullViewer.Logging.Abstractions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Qualerex.Managed.Helpers;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Basic.Wrappers
{
    /// <summary>
    /// Hosts WebView2 behind IBrowserComponent. Every navigation first awaits
    /// EnsureCoreWebView2Async with the environment whose creation starts in the constructor.
    /// </summary>
    public class WebViewWrapper : UserControl, IBrowserComponent
    {
        private WebView2 webBrowser;
        private string m_script = null;
        private string m_url = null;
        /// <summary>
        /// Static, so SetSupportSSO affects only wrappers constructed after the call.
        /// </summary>
        private static bool m_supportSSO = false;
        private CoreWebView2Environment m_env = null;
        private Task<CoreWebView2Environment> m_envTask = null;
        private readonly ILogger logger;

        public WebViewWrapper(ILogger _logger)
        {
            this.logger = _logger;
            InitializeComponent();
            initWebView();
        }

        public Control Control => this;

        public async Task<string> ExecuteScript(string id)
        {
            return await webBrowser.ExecuteScriptAsync(id);
        }

        public string GetAbsuluteUri() { return webBrowser.Source.AbsoluteUri; }

        public string GetLocalPath() { return webBrowser.Source.LocalPath; }

        public void InvokeScript(string funcName, params object[] funcArgs)
        {
            // Before any Navigate call, m_url is null, so the request is dropped rather than
            // stored.
            if (m_url != null)
            {
                SetScriptToInvoke(funcName, funcArgs);
            }
        }

        /// <summary>
        /// Async void, so an exception from the script cannot be awaited by the caller.
        /// CoreWebView2 is null until initialisation has finished.
        /// </summary>
        public async void InvokeScriptImmediately(string funcName, params object[] funcArgs)
        {
            if (m_url != null)
            {
                SetScriptToInvoke(funcName, funcArgs);
                if (webBrowser.CoreWebView2 != null)
                    await webBrowser.CoreWebView2.ExecuteScriptAsync(m_script);
            }
        }

        public async void Navigate(string sURL)
        {
            // An empty string is ignored. A null string throws inside isWebURL.
            if (sURL != "")
            {
                this.webBrowser.Visible = false;

                if (isWebURL(sURL))
                {
                    try
                    {
                        m_url = sURL;
                        logger.CreateMessage().Info("Navigating to {0}", m_url);
                        m_env = await m_envTask;
                        await webBrowser.EnsureCoreWebView2Async(m_env);
                        webBrowser.CoreWebView2.Navigate(m_url);
                    }
                    catch (Exception e)
                    {
                        this.webBrowser.Visible = true;
                        logger.CreateMessage().Error("Exception while navigating to {0}", e, m_url);
                    }
                }
                else
                {
                    if (!sURL.ToLower().StartsWith("file:"))
                    {
                        sURL = "file:///" + sURL;
                    }

                    sURL = sURL.Replace("\\", "/");
                    m_url = sURL;

                    try
                    {
                        logger.CreateMessage().Info("Navigating to {0}", m_url);
                        m_env = await m_envTask;
                        await webBrowser.EnsureCoreWebView2Async(m_env);
                        webBrowser.CoreWebView2.Navigate(m_url);
                    }
                    catch (Exception e)
                    {
                        this.webBrowser.Visible = true;
                        logger.CreateMessage().Error("Exception while navigating to {0}", e, m_url);
                    }
                }
            }
        }

        public void NavigateToString(string htmlContentString)
        {
            if (webBrowser != null)
            {
                try
                {
                    // Marshals the call onto the control's UI thread. The async delegate returns
                    // at its first await, so exceptions after that point are not caught here.
                    this.webBrowser.Invoke((MethodInvoker)async delegate
                    {
                        m_env = await m_envTask;
                        await webBrowser.EnsureCoreWebView2Async(m_env);
                        webBrowser.NavigateToString(htmlContentString);
                    });
                }
                catch (Exception e)
                {
                    logger.CreateMessage().Error("Exception while navigating to {0}", e, m_url);
                }
            }
        }

        public void RegisterNavigationCompleted(EventHandler<IWrapperNavigationCompletedEventArgs> func)
        {
            if (webBrowser != null)
            {
                EventHandler<CoreWebView2NavigationCompletedEventArgs> _func = delegate (object obj, CoreWebView2NavigationCompletedEventArgs args) { func(obj, new WebViewWrapperNavigationCompletedEventArgs(args)); };
                webBrowser.NavigationCompleted += _func;
            }
        }

        public void RegisterNavigationStartingCallback(EventHandler<IWrapperNavigationStartingEventArgs> func)
        {
            if (webBrowser != null)
            {
                EventHandler<CoreWebView2NavigationStartingEventArgs> _func = delegate (object obj, CoreWebView2NavigationStartingEventArgs args) { func(obj, new WebViewWrapperNavigationStartingEventArgs(args)); };
                webBrowser.NavigationStarting += _func;
            }
        }

        public void RegisterPostmessageCallback(PostMessageCallBack func)
        {
            webBrowser.WebMessageReceived +=
                delegate (object sender, CoreWebView2WebMessageReceivedEventArgs e)
                {
                    string data;
                    try
                    {
                        data = e.TryGetWebMessageAsString();
                    }
                    catch (ArgumentException)
                    {
                        data = e.WebMessageAsJson;
                    }

                    try
                    {
                        // The message is expected to be a JSON object with "event" and "data"
                        // keys. A missing key is passed as null.
                        Dictionary<string, string> jsonObj = JsonParserHelper.DeserializeJson<Dictionary<string, string>>(data, true);
                        jsonObj.TryGetValue("event", out string eventType);
                        jsonObj.TryGetValue("data", out string jsondata);
                        func(eventType, jsondata);
                    }
                    catch (Exception)
                    {
                        // A message that is not a JSON object is passed whole as both the event
                        // type and the data. A message that is not a string is taken as its JSON.
                        func(data, data);
                    }
                };
        }

        public void SetZoomFactor(double zoomFactor)
        {
            if (webBrowser != null)
            {
                webBrowser.ZoomFactor = zoomFactor;
            }
        }

        public void Stop()
        {
            if (webBrowser != null)
            {
                webBrowser.Stop();
            }
        }

        /// <summary>
        /// Must be called before a wrapper is constructed, because initWebView reads the flag
        /// there.
        /// </summary>
        public static void SetSupportSSO(bool supportSso)
        {
            m_supportSSO = supportSso;
        }

        #region Private

        private void initWebView()
        {
            webBrowser.NavigationCompleted += new EventHandler<CoreWebView2NavigationCompletedEventArgs>(webBrowser_NavigationCompleted);
            webBrowser.CoreWebView2InitializationCompleted += new EventHandler<CoreWebView2InitializationCompletedEventArgs>(webBrowser_CoreWebView2InitializationCompleted);

            // Media may start playing without a user gesture.
            CoreWebView2EnvironmentOptions options = new CoreWebView2EnvironmentOptions("--autoplay-policy=no-user-gesture-required");
            if (m_supportSSO)
                options.AllowSingleSignOnUsingOSPrimaryAccount = true;

            Process p = Process.GetCurrentProcess();
            string processName = p.ProcessName;
            // The user data folder is per process name under ApplicationData. Processes whose name
            // starts with "mp" also append their Id, so that concurrent instances do not share one
            // folder.
            string exeFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VuePACS\" + processName;

            if (processName.StartsWith("mp", StringComparison.OrdinalIgnoreCase))
            {
                exeFolder += "_" + p.Id;
            }

            // Starts creating the environment without blocking the constructing thread; navigation
            // awaits it, so any creation failure surfaces there.
            m_envTask = CoreWebView2Environment.CreateAsync(null, exeFolder, options);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
            this.SuspendLayout();
            // webBrowser
            this.webBrowser.BackColor = System.Drawing.Color.Black;
            this.webBrowser.CreationProperties = null;
            this.webBrowser.DefaultBackgroundColor = System.Drawing.Color.Black;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.ForeColor = System.Drawing.Color.Black;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(249, 167);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.TabStop = false;
            this.webBrowser.ZoomFactor = 1D;
            // WebViewWrapper
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.webBrowser);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "WebViewWrapper";
            this.Size = new System.Drawing.Size(249, 167);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private async void webBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            this.webBrowser.Visible = true;
            // Re-runs the last stored call after every completed navigation until it is replaced.
            if ((m_script != null) && (m_url != null) && (m_script != "") && (webBrowser != null))
            {
                await webBrowser.CoreWebView2.ExecuteScriptAsync(m_script);
            }
        }

        private void webBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            logger.CreateMessage().Debug("CoreWebView2 init complete");
        }

        private bool isWebURL(string url)
        {
            return url.StartsWith("https://", StringComparison.OrdinalIgnoreCase) ||
                url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                url.StartsWith("about:blank", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds a call with every argument as a quoted string. For example, f with arguments 1
        /// and "a'b" becomes f('1', 'a\'b'). Backslashes are doubled before quotes are escaped, and
        /// newlines become \n.
        /// </summary>
        private void SetScriptToInvoke(string funcName, params object[] funcArgs)
        {
            string funcCall = funcName + "(";
            for (int i = 0; i < funcArgs.Length; i++)
            {
                string arg = Convert.ToString(funcArgs[i]).Replace("\\", "\\\\").Replace("'", "\\'");
                funcCall += String.Format("'{0}'", arg);

                if (i < funcArgs.Length - 1)
                {
                    funcCall += ", ";
                }
            }

            funcCall = funcCall.Replace("\r", "\\r").Replace("\n", "\\n");
            funcCall += ")";

            this.m_script = funcCall;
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
        /// Expects "r,g,b" as decimal integers. Fewer than three parts throw
        /// IndexOutOfRangeException, and a non-number throws FormatException.
        /// </summary>
        private Color ConvertFromRgbToColor(string rgbColor)
        {
            int[] rgbColors = Array.ConvertAll(rgbColor.Split(','), int.Parse);
            return Color.FromArgb(rgbColors[0], rgbColors[1], rgbColors[2]);
        }

        #endregion Private
    }

    public class WebViewWrapperNavigationCompletedEventArgs : IWrapperNavigationCompletedEventArgs
    {
        private CoreWebView2NavigationCompletedEventArgs _encapsulatedEventArgs;

        public WebViewWrapperNavigationCompletedEventArgs(CoreWebView2NavigationCompletedEventArgs encapsulatedEventArgs)
        {
            _encapsulatedEventArgs = encapsulatedEventArgs;
        }

        EventArgs IWrapperNavigationCompletedEventArgs.EncapsulatedEventArgs => _encapsulatedEventArgs;
    }

    public class WebViewWrapperNavigationStartingEventArgs : IWrapperNavigationStartingEventArgs
    {
        private CoreWebView2NavigationStartingEventArgs _encapsulatedEventArgs;

        public WebViewWrapperNavigationStartingEventArgs(CoreWebView2NavigationStartingEventArgs encapsulatedEventArgs)
        {
            _encapsulatedEventArgs = encapsulatedEventArgs;
        }

        /// <summary>
        /// Throws UriFormatException if the starting URI is not absolute.
        /// </summary>
        Uri IWrapperNavigationStartingEventArgs.Uri => new System.Uri(_encapsulatedEventArgs.Uri);

        EventArgs IWrapperNavigationStartingEventArgs.EncapsulatedEventArgs => _encapsulatedEventArgs;

        bool IWrapperNavigationStartingEventArgs.Cancel { get => _encapsulatedEventArgs.Cancel; set => _encapsulatedEventArgs.Cancel = value; }
    }
}
