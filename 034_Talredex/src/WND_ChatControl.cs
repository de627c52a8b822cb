/*
 * Hosts a web chat page in a Wnd_WebControl form and passes messages in both directions. Messages
 * from the page arrive in PostMessageFromWeb and are sent to the public events according to their
 * event-type string. The Inform, SendLink and ScreenShareReady methods serialize data to JSON and
 * send it through SendMsgToWebContainer. Each show, hide, activate and deactivate path tells the
 * page the new visibility. m_bIsShown records whether the user toggled the chat open, so LockChat
 * can hide it and UnlockChat can restore it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Web;
using UILib;
using AWINLib;
using UPLib;
using Qualerex.Managed.Helpers;
using Qualerex.Infra.LogMinfra.Replacement;
using LNGM;

namespace Talredex
{
	public class Wnd_ChatControl : Wnd_WebControl
	{
		/// <summary>
		/// Set by ShowOrHideDialog and cleared on form closing. The plain ShowDialog and HideDialog
		/// overrides leave it unchanged, so a LockChat and UnlockChat pair brings back only a chat
		/// the user had opened.
		/// </summary>
		private bool m_bIsShown;
		private IContainer components = null;

		public event UpdateMessegesWaintingHandler UpdateMessegesWainting;
		public event RaiseAlertEventHandler RaiseAlertEvent;
		public event LinkReviewReceiveHandler LinkReviewReceive;
		public event LinkReviewRequestHandler LinkReviewRequest;
		public event ScreenShareCreateRequestHandler ScreenShareCreateRequest;
		public event ScreenShareReceiveHandler ScreenShareReceive;

		public Wnd_ChatControl(string sURL) 
            : base(sURL)
		{
            Log.Info(PackageID.WND, "Chat control create. URL = " + sURL);
			InitializeComponent();
            this.Text = LanguageSupport.Instance.GetString("chat_control_title");

            m_bIsShown = false;
		}

        public override void HideDialog()
        {
            Log.Info(PackageID.WND, "Hide dialog");

            base.HideDialog();
            InformChatVisibility(false);
        }
        
        public override void PostMessageFromWeb(string eventType, string data)
        {
            Log.Info(PackageID.WND, "PostMessageFromWeb: event type = " + eventType + ", data = " + data);

            // An event type that matches no branch is only logged, and an event with no subscriber
            // is dropped.
            if (eventType == "raiseAlertEvent")
            {
                // data must be a JSON object with a "url" key; without that key the dictionary
                // indexer throws KeyNotFoundException.
                Dictionary<string, string> parsedData = JsonParserHelper.DeserializeJson<Dictionary<string, string>>(data);
                string url = parsedData["url"];

                if (RaiseAlertEvent != null)
				{
                    RaiseAlertEvent(url);
				}
            }
            else if (eventType == "setUnreadMessagesCountEvent")
            {
                if (UpdateMessegesWainting != null)
				{
                    // The raw JSON text is passed on unparsed, together with the event type.
                    UpdateMessegesWainting(eventType, data);
				}
            }
            else if (eventType == "receiveLinkReview")
            {
                if (LinkReviewReceive != null)
                {
                    LinkReviewReceive(eventType, data);
                }
            }
            else if (eventType == "linkReviewRequest")
            {
                if (LinkReviewRequest != null)
                {
                    LinkReviewRequest();
                }
            }
            else if (eventType == "screenShareRequest")
            {
                if (ScreenShareCreateRequest != null)
                {
                    ScreenShareCreateRequest();
                }
            }
            else if (eventType == "receiveScreenShare")
            {
                Dictionary<string, string> parsedData = JsonParserHelper.DeserializeJson<Dictionary<string, string>>(data);

                // Flattens the JSON object into a query-string fragment with each pair prefixed by
                // '&'. For example, {"id":"7","k":"x"} becomes "&id=7&k=x".
                string sScreenShareDetails = "";
                foreach (KeyValuePair<string, string> keyAndValue in parsedData)
                {
                    sScreenShareDetails += "&" + keyAndValue.Key + "=" + keyAndValue.Value;
                }

                if (ScreenShareReceive != null)
                {
                    ScreenShareReceive(sScreenShareDetails);
                }
            }
        }
		
		public override void ShowDialog(int x, int y)
		{
            Log.Info(PackageID.WND, "Show dialog: x = " + x + ", y = " + y);

			base.ShowDialog(x, y);
			InformChatVisibility(true);
		}

        public override void ShowDialog()
        {
            Log.Info(PackageID.WND, "Show dialog() entered");

            base.ShowDialog();
            InformChatVisibility(true);
        }

        public void ShowOrHideDialog(int x, int y)
		{
            Log.Info(PackageID.WND, "ShowOrHideDialog() entered");

            // Stores the state the toggle leads to, read before Visible changes. A hidden window
            // is about to be shown, so the flag becomes true.
            m_bIsShown = !Visible;
			if (Visible == true)
			{
				HideDialog();
			}
			else
			{
				ShowDialog(x, y);
			}
		}

		/// <summary>
		/// Reports the chat as not visible when the form loses focus, even though the window stays
		/// open.
		/// </summary>
		private void On_Deactivate(object sender, EventArgs e)
		{
			Log.Info(PackageID.WND, "On_Deactivate() entered");

            InformChatVisibility(false);
		}

		private void On_Activate(object sender, System.EventArgs e)
		{
			Log.Info(PackageID.WND, "On_Activate() entered");
			
			InformChatVisibility(true);
		}

		public void ScreenShareReady(Dictionary<string, Dictionary<string, string>> dLinkParams, string data)
		{
			string linkDetails = JsonParserHelper.SerializeJson(dLinkParams);

			// Joins two JSON objects. Substring(1) drops the opening brace of the serialized link
			// details, so {"s":{...}} becomes {"url":<data>,"s":{...}}. data is inserted verbatim,
			// so it must already be a JSON value such as a quoted string.
			string messageData = "{\"url\":" + data + "," + linkDetails.Substring(1);

			Log.Info(PackageID.WND, "ScreenShareReady: sending json url and study details to chat. json = " + messageData);

			InformScreenShareReady(messageData);
		}

		/// <summary>
		/// Sends the bare text "true" or "false" rather than a JSON object.
		/// </summary>
		public void InformChatVisibility(bool bVisibility)
		{
			string sMessage = "false";

			if (bVisibility)
			{
				sMessage = "true";
			}

            Log.Info(PackageID.WND, "InformChatVisibility: visibility = " + sMessage);

			SendMsgToWebContainer("ChatVisibility", sMessage, "externalMessage", true);
		}

        public void InformScreenShareReady(string data)
        {
            Log.Info(PackageID.WND, "InformScreenShareReady. data = " + data);

            SendMsgToWebContainer("ScreenShareReady", data, "externalMessage", true);
        }

        /// <summary>
        /// The nested dictionary serializes to a JSON object of objects, one per outer key.
        /// </summary>
        public void SendLink(Dictionary<string, Dictionary<string, string>> dLinkParams)
        {
            string linkDetails = JsonParserHelper.SerializeJson(dLinkParams);

            Log.Debug(PackageID.WND, "SendLink: sending json link to chat. link = " + linkDetails);

            SendMsgToWebContainer("linkReviewSendDetails", linkDetails, "externalMessage", true);
        }

        public void InformLinkAndScreenShareProperties(bool linkEnabled, bool ScreenShareEnabled)
        {
            // Serializes to, for example, {"linkReviewEnabled":true,"screenShareEnabled":false}.
            Dictionary<string, bool> properties =
               new Dictionary<string, bool>
               {
                    {"linkReviewEnabled", linkEnabled},
                    {"screenShareEnabled", ScreenShareEnabled}
               };

            string shareAndLinkDetails = JsonParserHelper.SerializeJson(properties);

            Log.Info(PackageID.WND, "InformLinkAndScreenShareProperties: sending json link to chat. link = " + shareAndLinkDetails);

            SendMsgToWebContainer("SetChatShareProperties", shareAndLinkDetails, "externalMessage", true);
        }

		protected override void On_Form_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			base.On_Form_Closing(sender, e);
			// Clearing the flag stops a later UnlockChat from reopening a chat that was closed.
			m_bIsShown = false;
		}

		/// <summary>
		/// The flag stays set after hiding, which is what allows UnlockChat to show the chat again.
		/// </summary>
		public void LockChat()
		{
			if (m_bIsShown)
			{
				HideDialog();
			}
		}

		public void UnlockChat()
		{
			if (m_bIsShown)
			{
				ShowDialog();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires Activated and Deactivate to the visibility reports. Places the 350x565 window in
		/// the bottom-right corner of the working area of the screen that holds the form.
		/// </summary>
		void InitializeComponent()
		{
			this.SuspendLayout();
			this.Deactivate +=
				new System.EventHandler(this.On_Deactivate);
			this.Activated += new System.EventHandler(this.On_Activate);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
            this.Size = new System.Drawing.Size(350, 565);
            Rectangle rc = Screen.GetWorkingArea(this);
            this.Location = new Point(rc.Right - Size.Width, rc.Bottom-Size.Height);
			this.Name = "Wnd_ChatControl";
			this.Text = "Chat Control";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
