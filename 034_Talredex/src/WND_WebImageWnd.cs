/*
 * An image window whose content view is a web page: it keeps the URL, hands it to the web
 * container built in create_content_view, and relays messages posted back from the page through
 * PostMessageEvent. SetURL and SetData only reach the page when m_contentView holds a web
 * communication container; otherwise SetURL just stores the URL for later creation and SetData is
 * dropped.
 */
using System;
using UPLib;

using Basic.Wrappers;

namespace Talredex
{
    public delegate void PostMessageHandler(string eventType, string data);

    public class Wnd_WebImageWnd : Wnd_ImageWnd
    {
        protected String m_sURL;

        public event PostMessageHandler PostMessageEvent;

        public Wnd_WebImageWnd() 
        {
            m_sURL = "";
        }

        /// <summary>
        /// constructor. receives a URL of the web page to show 
        /// </summary>
        /// <param name="sURL">the URL of the web page to navigate to</param>
        public Wnd_WebImageWnd(string sURL)
        {
            m_sURL = sURL;
        }

        ~Wnd_WebImageWnd()
        {

        }

        public virtual void SetURL(string sURL)
        {
            m_sURL = sURL;

            Wnd_WebCommunicationContentImpl webcontainer = m_contentView as Wnd_WebCommunicationContentImpl;

            if (webcontainer != null)
            {
                webcontainer.SetURL(m_sURL);
            }
        }

        public virtual void SetData(string sData)
        {
            Wnd_WebCommunicationContentImpl webcontainer = m_contentView as Wnd_WebCommunicationContentImpl;

            if (webcontainer != null)
            {
                webcontainer.SetData(sData);
            }
        }

        protected override Wnd_BaseContentImpl create_content_view()
        {
            // The callback bound here is PostMessage, so messages from the page reach
            // PostMessageEvent subscribers.
            Wnd_WebContentImpl webcontainer = new Wnd_WebCommunicationContentImpl(m_sURL, new PostMessageCallBack(PostMessage));

            return webcontainer;
        }

        public virtual void PostMessage(string eventType, string data)
        {
            // With no subscribers the message is discarded.
            if (PostMessageEvent != null)
                PostMessageEvent(eventType, data);
        }
    }
}
