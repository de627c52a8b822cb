/*
 * Defines the engine-neutral browser contract implemented by both the WebBrowser and WebView2
 * wrappers, along with event-args interfaces that expose each engine's native arguments as
 * EventArgs.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Basic.Wrappers
{
    /// <summary>
    /// Receives page messages as an event name and a payload string.
    /// </summary>
    public delegate void PostMessageCallBack(string eventType, string data);

    public interface IBrowserComponent
    {
        Control Control { get; }

        Task<string> ExecuteScript(string id);

        string GetAbsuluteUri();

        string GetLocalPath();

        /// <summary>
        /// Stores a call to run after completed navigations; the immediate variant also runs it at
        /// once when a page is loaded.
        /// </summary>
        void InvokeScript(string funcName, params object[] funcArgs);

        void InvokeScriptImmediately(string funcName, params object[] funcArgs);

        void Navigate(string sURL);

        void NavigateToString(string htmlContentString);

        void RegisterNavigationCompleted(EventHandler<IWrapperNavigationCompletedEventArgs> func);

        void RegisterNavigationStartingCallback(EventHandler<IWrapperNavigationStartingEventArgs> func);

        void RegisterPostmessageCallback(PostMessageCallBack func);

        void SetZoomFactor(double zoomFactor);

        void Stop();

        void SetColorsToWebControl(Color themeBackgroundColor, Color themeTextColor);

        void SetColorsToWebControl(string themeBackgroundColor, string themeTextColor);

        void SetFocusToWebControl();
    }

    public interface IWrapperNavigationCompletedEventArgs
    {
        EventArgs EncapsulatedEventArgs { get; }
    }

    public interface IWrapperNavigationStartingEventArgs
    {
        EventArgs EncapsulatedEventArgs { get; }

        System.Uri Uri { get; }

        /// <summary>
        /// Setting this to true cancels the pending navigation in the engine's own args.
        /// </summary>
        bool Cancel { get; set; }
    }
}
