using System.Linq;
using Basic.Wrappers;
using Qualerex.Infra;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Talredex
{
    /// <summary>
    /// Web content that wires a page's script messages to a callback and sends typed messages back
    /// to the page through a named script function.
    /// </summary>
    class Wnd_WebCommunicationContentImpl : Wnd_WebContentImpl
    {
        public Wnd_WebCommunicationContentImpl(string sURL, PostMessageCallBack postMsgCallback, bool useThemeColorsInWebControl = false) : base(useThemeColorsInWebControl)
        {
            if (browserComponent != null)
            {
                // register our callback (PostMessage function) to get messages from the web browser
                browserComponent.RegisterPostmessageCallback(postMsgCallback);
            }

            m_sURL = sURL;

            // Navigation runs only when the browser component exists, after the callback
            // has been registered.
            if (browserComponent != null)
                browserComponent.Navigate(sURL);
        }

        public void SendMsgToWebBrowser(string msgType, string msgData, string scriptType, bool bInvokeImmediately = false)
        {
            Log.Info(PackageID.WND, "SendMsgToWebBrowser: type=" + msgType + ". Data = " + msgData);

            if (browserComponent != null)
            {
                // Both paths pass the same two arguments, type first and data second, so the page
                // function must accept them in that order.
                if (bInvokeImmediately)
                {
                    browserComponent.InvokeScriptImmediately(scriptType, new object[] { msgType, msgData });
                }
                else
                {
                    browserComponent.InvokeScript(scriptType, new object[] { msgType, msgData });
                }
            }
            else
            {
                // A missing browser drops the message after logging it; callers get no error.
                Log.Error(PackageID.WND, "SendMsgToWebBrowser: could not send msg to the web browser because null reference");
            }
        }

    }
}
