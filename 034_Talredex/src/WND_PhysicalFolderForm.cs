/*
 * Hosts a physical-folder web page inside a dialog and connects it to the desktop side. Messages
 * posted by the page arrive in PostMessageFromWeb and are turned into matching parameterless
 * events. Replies go back through SendResponseToWeb on the externalMessagePhysicalFolders channel.
 * InformPresentationSaveResult packs a save outcome as JSON and sends it the same way. On closing,
 * subscribers are notified first, and then the page is blanked and the form is detached from its
 * parent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Qualerex.Infra.LogMinfra.Replacement;
using Qualerex.Managed.Helpers;
using UILib;
using LNGM;


namespace Talredex
{
    public class WND_PhysicalFolderForm : Wnd_WebControl
    {
        private IContainer components = null;
        /// <summary>
        /// These events are raised from PostMessageFromWeb or On_Form_Closing and their delegates
        /// take no arguments. A null event means nobody listens, and it is skipped.
        /// </summary>
        public event CancelEventBtnClickedHandler CancelClickedEvent;
        public event AddToFolderSuccessEventHandler AddToFolderSuccessEvent;
        public event SaveWithPresentationEventHandler SaveWithPresentationEvent;
        public event CloseBtnClickedEventHandler CloseBtnClickedEvent;

        public WND_PhysicalFolderForm()
        {
            InitializeComponent();
        }

        public void SetTitle(string stitle)
        {
            // Text is rebuilt from the localized header on every call, so repeated calls replace
            // the title instead of appending to it. The result reads as header, colon, accession
            // label, space, stitle.
            Text = LanguageSupport.Instance.GetGeneralString("IDS_STUDY_DETAILS");
            string sStripAccString = LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_ACCESSION");
            Text = Text + ": " + sStripAccString + " " + stitle;
        }

        public override void PostMessageFromWeb(string eventType, string data)
        {
            Log.Info(PackageID.WNDM, "PostMessageFromWeb: data = " + data);
            // Unknown eventType values fall through the switch and are only logged.
            switch (eventType)
            {
                case "PF_CANCEL":
                    {
                        if (CancelClickedEvent != null)
                        {
                            CancelClickedEvent();
                        }

                        break;
                    }
                case "PF_ADD_TO_FOLDER_SUCCESS":
                    {
                        if (AddToFolderSuccessEvent != null)
                        {
                            AddToFolderSuccessEvent();
                        }
                        break;
                    }
                case "PF_PRESENTATION_REQUEST":
                    {
                        if (SaveWithPresentationEvent != null)
                        {
                            SaveWithPresentationEvent();
                        }
                        break;
                    }
            }
        }

        public override void ShowDialog(int x, int y)
        {
            Log.Info(PackageID.WNDM, "Show dialog: x = " + x.ToString() + ", y = " + y.ToString());
            base.ShowDialog(x, y);
        }

        public override void ShowDialog()
        {
            Log.Info(PackageID.WNDM, "Show dialog() entered");
            // Centers the dialog on the presentation monitor, clipped to the study area, before
            // the modal loop starts. The two-argument overload skips this and shows at x, y.
            AWINLib.AWIN_ClippingType eScissorType = AWINLib.AWIN_ClippingType.AWIN_CLIPPING_TYPE_STUDY;

            UILib.UI_SpecialMonitors eIMonitorID = UILib.UI_SpecialMonitors.UI_DATAITEM_PRESENTATION_MONITOR;
            base.SetFormPosition(eIMonitorID, eScissorType, UILib.UI_Position.UI_POSITION_CENTER);
            
            base.ShowDialog();
        }

        public void InformPresentationSaveResult(string result, string id)
        {
            // For example, result "ok" and id "7" produce a JSON object with those two keys, and
            // result is also reused as the message type.
            var arg = new Dictionary<string, string>() { { "result", result }, { "id", id } };
            string sToWeb = JsonParserHelper.SerializeJson(arg, true);
            Log.Info(PackageID.WNDM, "sending json presentation save result: " + sToWeb);
            SendResponseToWeb(result, sToWeb, true);
        }

        public void SendResponseToWeb(string msgType, string msgData, bool bInvokeImmediately = false)
        {
            SendMsgToWebContainer(msgType, msgData, "externalMessagePhysicalFolders", bInvokeImmediately);
        }

        protected override void On_Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Subscribers hear about the close first. The page is then pointed at about:blank and
            // the parent cleared before the base closing handling runs.
            if (CloseBtnClickedEvent != null)
            {
                CloseBtnClickedEvent();
            }
            SetURL("about:blank");
            Parent = null;
            base.On_Form_Closing(sender, e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "WND_PhysicalNew";
            Text = "WND_PhysicalNew";
            ResumeLayout(false);
            this.Size = new System.Drawing.Size(380, 560);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            
        }
        
    }
}
