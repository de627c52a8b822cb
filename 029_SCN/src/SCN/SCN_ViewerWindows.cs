using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DictionaryToolControl;
using Talredex;

namespace SCN
{
    /// <summary>
    /// The windows that the native viewer's managers owned (chat, physical folder, XDS, screen
    /// sharing, user info, DP editor), each with the 029 listener that the manager created and
    /// subscribed to it; the viewer's managed message loop (RunManagedApp); and the viewer's
    /// client-tools command that opens the dictionary maintenance tool. The start attaches them
    /// as the viewer did; the listeners' native calls reach SCN_Viewer.
    /// </summary>
    public static class SCN_ViewerWindows
    {
        public static Wnd_ChatControl Chat;
        public static Wnd_ChatAlertControl ChatAlert;
        public static WND_PhysicalFolderForm PhysicalFolder;
        public static Wnd_XdsControl Xds;
        public static WND_IShareSessionFrmBase ShareSession;
        public static WND_UserInfoWrapper UserInfo;
        public static WND_DPEditorHostFrm DPEditor;

        /// <summary>Creates the windows and subscribes their listeners, once.</summary>
        public static void Attach()
        {
            if (Chat != null)
            {
                return;
            }
            AttachChat(Chat = new Wnd_ChatControl(""), ChatAlert = new Wnd_ChatAlertControl());
            AttachPhysicalFolder(PhysicalFolder = new WND_PhysicalFolderForm());
            AttachXds(Xds = new Wnd_XdsControl(""));
            AttachShareSession(ShareSession = WND_ShareSessionFactory.GetShareSessionForm());
            AttachUserInfo(UserInfo = new WND_UserInfoWrapper());
            AttachDPEditor(DPEditor = new WND_DPEditorHostFrm());
        }

        // Each native manager lives as long as the program, as the viewer's did.

        public static unsafe void AttachChat(Wnd_ChatControl chat, Wnd_ChatAlertControl alert)
        {
            SCN_ChatWrapperListener listener = new SCN_ChatWrapperListener((SCN_ChatManager*)Module1.@new((uint)sizeof(SCN_ChatManager)));
            alert.AlertClosed += new AlertClosedHandler(listener.AlertClosedEvent);
            chat.LinkReviewRequest += new LinkReviewRequestHandler(listener.LinkReviewRequestEvent);
            chat.ScreenShareCreateRequest += new ScreenShareCreateRequestHandler(listener.ScreenShareCreateRequestEvent);
        }

        public static unsafe void AttachPhysicalFolder(WND_PhysicalFolderForm form)
        {
            SCN_PhysicalFolderListener listener = new SCN_PhysicalFolderListener((SCN_PhysicalFolderManager*)Module1.@new((uint)sizeof(SCN_PhysicalFolderManager)));
            form.CancelClickedEvent += new CancelEventBtnClickedHandler(listener.CancelClickedEvent);
            form.AddToFolderSuccessEvent += new AddToFolderSuccessEventHandler(listener.AddToFolderSuccessEvent);
            form.SaveWithPresentationEvent += new SaveWithPresentationEventHandler(listener.SaveWithPresentationEvent);
            form.CloseBtnClickedEvent += new CloseBtnClickedEventHandler(listener.CloseBtnClickedEvent);
        }

        public static unsafe void AttachXds(Wnd_XdsControl xds)
        {
            SCN_XdsWrapperListener listener = new SCN_XdsWrapperListener((SCN_XdsManager*)Module1.@new((uint)sizeof(SCN_XdsManager)));
            xds.HandleCloseEvent += new HandleCloseEventHandler(listener.HandleCloseEvent);
        }

        public static unsafe void AttachShareSession(WND_IShareSessionFrmBase form)
        {
            ShareSessionFrmListener listener = new ShareSessionFrmListener((SCN_ShareSessionHandler*)Module1.@new((uint)sizeof(SCN_ShareSessionHandler)));
            form.OnStartSharing += new BaseEventHandler(listener.OnStartSharing);
            form.OnStopSharing += new BaseEventHandler(listener.OnStopSharing);
        }

        public static unsafe void AttachUserInfo(WND_UserInfoWrapper userInfo)
        {
            UserInfoWrapperListener listener = new UserInfoWrapperListener((SCN_UserInfoHandler*)Module1.@new((uint)sizeof(SCN_UserInfoHandler)));
            userInfo.OnClick += new ClickHandler(listener.OnClick);
        }

        public static unsafe void AttachDPEditor(WND_DPEditorHostFrm host)
        {
            new SCN_DPEEventsProxy((SCN_DPEditorHostWrapper*)Module1.@new((uint)sizeof(SCN_DPEditorHostWrapper)), host);
        }

        /// <summary>The viewer's managed message loop, with its message filter.</summary>
        public static unsafe void Run()
        {
            Module1.RunManagedApp(null);
        }

        /// <summary>
        /// The client-tools command "scn.clienttools.menu.dictionarymaintenance": the tool's own
        /// login (DP_EDITOR right) and, when it succeeds, the tool on a window of its own until
        /// its Exit. Null when the login was refused or cancelled. The window that had the keyboard
        /// when the command came (the Patient Manager) takes it back when the login or the tool's
        /// window closes, as the viewer's window did.
        /// </summary>
        public static Form OpenDictionaryTool()
        {
            Form from = null;
            foreach (Form open in Application.OpenForms)
                if (open.ContainsFocus) from = open;
            DictionaryToolController controller = new DictionaryToolController();
            if (!controller.Init())
            {
                GiveKeyboardBack(from);
                return null;
            }
            Form form = new Form();
            DictionaryTool tool = new DictionaryTool();
            tool.Dock = DockStyle.Fill;
            form.ClientSize = tool.Size;
            form.Controls.Add(tool);
            form.Show();
            controller.InitUI(tool);
            controller.ExitClicked += delegate { form.Close(); };
            form.FormClosed += delegate { GiveKeyboardBack(from); };
            return form;
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// The window gets the focus, and under X the display's keyboard as well: Mono sets no
        /// keyboard focus on the display, so without a window manager the keys went to whatever
        /// lay under the pointer (nothing, where the closed window was).
        /// </summary>
        private static void GiveKeyboardBack(Form from)
        {
            if (from == null)
                return;
            from.Focus();
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return;
            XSetInputFocus(display, from.Handle, 1 /* RevertToPointerRoot */, IntPtr.Zero);
            XCloseDisplay(display);
        }
    }
}
