// Stand-in for the viewer's UILib type library: UI_UI, the viewer's user-interface services (message
// boxes, monitors and desktops, window placement saved in the user profile, URLs).
// Message boxes are Windows Forms message boxes; MessageBoxHandler, when set (tests), answers instead.
// Flags are the viewer's button bits (REPINFRA.ButtonOptions): 0x1 OK, 0x2 Cancel, 0x10 Yes, 0x20 No (none: OK alone),
// 0x8 / 0x40 make the second button the default; the icon follows the severity. The result is the pressed button's place
// among those shown (OK or Yes first, then No, then Cancel): 1 OK/Yes, 2 No (or Cancel beside OK or Yes), 3 Cancel beside Yes/No.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AWINLib;
using UPLib;

namespace UILib
{
    public interface UI_IDesktop
    {
        void FindFreeRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom);
    }

    /// <summary>A desktop: one screen; its free rectangle is the screen's working area.</summary>
    public class UI_Desktop : UI_IDesktop
    {
        private readonly Screen m_screen;

        public UI_Desktop(Screen screen)
        {
            m_screen = screen;
        }

        public void FindFreeRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom)
        {
            Rectangle r = m_screen.WorkingArea;
            nLeft = r.Left;
            nTop = r.Top;
            nRight = r.Right;
            nBottom = r.Bottom;
        }
    }

    public interface UI_IUI
    {
        void MessageBox(string sTitle, int nMsgId, string sMessage, int nFlags, SEVERITY_LEVEL_TYPE eSeverity, ref int nResult);
        void MessageBoxWithParent(string sTitle, int nMsgId, string sMessage, int nFlags, SEVERITY_LEVEL_TYPE eSeverity, int hParent, out int nResult);
        void LngMessageBox(int nMsgId, int nIcon, SEVERITY_LEVEL_TYPE eSeverity, ref int nButtons);
        string GetLocalizedString(int nId);
        string GetVersion();
        string get_Property(string sName);
        void OpenUrl(string sUrl);
        IntPtr ScreenSaverHWND { get; }
        int DesktopsNum { get; }
        void DesktopFromLongtitude(ref UI_IDesktop pDesktop, int nLongitude);
        int HFrameFromLongitude(int nLongitude);
        void MonitorFromLongitude(ref int nMonitor, int nLongitude);
        MONITOR_RESOLUTION get_MonitorResolution(int nMonitor);
        GRAPHIC_CONTEXT_TYPE get_MonitorType(int nMonitor);
        int get_MonitorBitsPerPel(int nMonitor);
        int get_MonitorRight(int nMonitor);
        int get_MonitorBottom(int nMonitor);
        void MonitorForWindow(int nWidth, int nHeight, int nId, UI_Position ePosition, string sCfgPath, int nReserved1, int nReserved2, ref int nMonitor);
        void PositionForWindow(int nWidth, int nHeight, int nId, UI_Position ePosition, string sCfgPath, ref int nLeft, ref int nTop);
        void SaveableWindowPositionSaveHWnd(int hWnd, int nId, string sCfgPath);
        void SaveableWindowPositionLoadAndPlace(AWIN_IMultiMon pWindow, int nId, string sCfgPath, int nLeft, int nTop);
    }

    public class UI_UI : UI_IUI
    {
        /// <summary>When set, message boxes call it (title, message, flags) for the result instead of showing.</summary>
        public static Func<string, string, int, int> MessageBoxHandler;

        public const int IDOK = 1, IDCANCEL = 2;

        private const int CANCEL = 0x2, CANCEL_AS_DEFAULT = 0x8, YES = 0x10, NO = 0x20, NO_AS_DEFAULT = 0x40;

        private static int Show(string sTitle, string sMessage, int nFlags, SEVERITY_LEVEL_TYPE eSeverity, IWin32Window owner)
        {
            Func<string, string, int, int> handler = MessageBoxHandler;
            if (handler != null)
                return handler(sTitle, sMessage, nFlags);
            bool yes = (nFlags & YES) != 0, no = (nFlags & NO) != 0, cancel = (nFlags & CANCEL) != 0;
            // Windows Forms has no Yes/Cancel set: its OK/Cancel stands for it.
            MessageBoxButtons buttons = yes && no ? (cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo)
                : cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            MessageBoxDefaultButton first = (nFlags & (CANCEL_AS_DEFAULT | NO_AS_DEFAULT)) != 0 ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            MessageBoxIcon icon;
            switch (eSeverity)
            {
                case SEVERITY_LEVEL_TYPE.SEVERITY_WARNING: icon = MessageBoxIcon.Warning; break;
                case SEVERITY_LEVEL_TYPE.SEVERITY_ERROR:
                case SEVERITY_LEVEL_TYPE.SEVERITY_FATAL: icon = MessageBoxIcon.Error; break;
                case SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION: icon = MessageBoxIcon.Question; break;
                default: icon = MessageBoxIcon.Information; break;
            }
            DialogResult r = owner == null
                ? System.Windows.Forms.MessageBox.Show(sMessage ?? "", sTitle ?? "", buttons, icon, first)
                : System.Windows.Forms.MessageBox.Show(owner, sMessage ?? "", sTitle ?? "", buttons, icon, first);
            switch (r)
            {
                case DialogResult.No: return 2;
                case DialogResult.Cancel: return buttons == MessageBoxButtons.YesNoCancel ? 3 : 2;
                default: return 1;
            }
        }

        public void MessageBox(string sTitle, int nMsgId, string sMessage, int nFlags, SEVERITY_LEVEL_TYPE eSeverity, ref int nResult)
        {
            nResult = Show(sTitle, sMessage, nFlags, eSeverity, null);
        }

        public void MessageBoxWithParent(string sTitle, int nMsgId, string sMessage, int nFlags, SEVERITY_LEVEL_TYPE eSeverity, int hParent, out int nResult)
        {
            Control parent = hParent == 0 ? null : Control.FromHandle(new IntPtr(hParent));
            nResult = Show(sTitle, sMessage, nFlags, eSeverity, parent);
        }

        /// <summary>A message by id (the viewer's own string table is not here: the text is the id);
        /// nButtons carries the button set in and the pressed button out.</summary>
        public void LngMessageBox(int nMsgId, int nIcon, SEVERITY_LEVEL_TYPE eSeverity, ref int nButtons)
        {
            nButtons = Show("", GetLocalizedString(nMsgId), nButtons, eSeverity, null);
        }

        public string GetLocalizedString(int nId)
        {
            return "#" + nId;
        }

        public string GetVersion()
        {
            return typeof(UI_UI).Assembly.GetName().Version.ToString();
        }

        /// <summary>UI properties: "font_name" is the configured appearance font, else the system's.</summary>
        public string get_Property(string sName)
        {
            if (sName == "font_name")
                return new UP_Manager().get_DefaultValue("appearance\\font\\font_name", SystemFonts.DefaultFont.Name);
            return "";
        }

        public void OpenUrl(string sUrl)
        {
            try
            {
                Process.Start(new ProcessStartInfo(sUrl) { UseShellExecute = true });
            }
            catch (Exception)
            {
            }
        }

        public IntPtr ScreenSaverHWND
        {
            get { return IntPtr.Zero; }
        }

        public int DesktopsNum
        {
            get { return 1; }
        }

        private static Screen ScreenAt(int nMonitor)
        {
            Screen[] all = Screen.AllScreens;
            return nMonitor >= 0 && nMonitor < all.Length ? all[nMonitor] : Screen.PrimaryScreen;
        }

        private static int MonitorAt(int nLongitude)
        {
            Screen[] all = Screen.AllScreens;
            for (int i = 0; i < all.Length; i++)
                if (nLongitude >= all[i].Bounds.Left && nLongitude < all[i].Bounds.Right)
                    return i;
            return 0;
        }

        public void DesktopFromLongtitude(ref UI_IDesktop pDesktop, int nLongitude)
        {
            pDesktop = new UI_Desktop(ScreenAt(MonitorAt(nLongitude)));
        }

        /// <summary>No viewer frame windows exist here: no handle.</summary>
        public int HFrameFromLongitude(int nLongitude)
        {
            return 0;
        }

        public void MonitorFromLongitude(ref int nMonitor, int nLongitude)
        {
            nMonitor = MonitorAt(nLongitude);
        }

        /// <summary>By screen height: up to 1200 rows low ("normal"), up to 1600 medium, above high.</summary>
        public MONITOR_RESOLUTION get_MonitorResolution(int nMonitor)
        {
            int h = ScreenAt(nMonitor).Bounds.Height;
            if (h <= 1200) return MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            if (h <= 1600) return MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
            return MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
        }

        public GRAPHIC_CONTEXT_TYPE get_MonitorType(int nMonitor)
        {
            return GRAPHIC_CONTEXT_TYPE.GCT_COLOR;
        }

        public int get_MonitorBitsPerPel(int nMonitor)
        {
            return ScreenAt(nMonitor).BitsPerPixel;
        }

        public int get_MonitorRight(int nMonitor)
        {
            return ScreenAt(nMonitor).Bounds.Right;
        }

        public int get_MonitorBottom(int nMonitor)
        {
            return ScreenAt(nMonitor).Bounds.Bottom;
        }

        /// <summary>The monitor a window saved at sCfgPath was on (its left edge), else the primary.</summary>
        public void MonitorForWindow(int nWidth, int nHeight, int nId, UI_Position ePosition, string sCfgPath, int nReserved1, int nReserved2, ref int nMonitor)
        {
            UP_Manager up = new UP_Manager();
            int left = up.get_DefaultIntValue(sCfgPath + "\\left", int.MinValue);
            nMonitor = left == int.MinValue ? 0 : MonitorAt(left);
        }

        /// <summary>The saved position at sCfgPath, else the place ePosition names on the primary screen's working area.</summary>
        public void PositionForWindow(int nWidth, int nHeight, int nId, UI_Position ePosition, string sCfgPath, ref int nLeft, ref int nTop)
        {
            UP_Manager up = new UP_Manager();
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int left = up.get_DefaultIntValue(sCfgPath + "\\left", int.MinValue);
            int top = up.get_DefaultIntValue(sCfgPath + "\\top", int.MinValue);
            if (left != int.MinValue && top != int.MinValue)
            {
                nLeft = left;
                nTop = top;
                return;
            }
            switch (ePosition)
            {
                case UI_Position.UI_POSITION_TOP_RIGHT:
                    nLeft = area.Right - nWidth; nTop = area.Top; break;
                case UI_Position.UI_POSITION_BOTTOM_RIGHT:
                    nLeft = area.Right - nWidth; nTop = area.Bottom - nHeight; break;
                case UI_Position.UI_POSITION_BOTTOM:
                    nLeft = area.Left + (area.Width - nWidth) / 2; nTop = area.Bottom - nHeight; break;
                default:
                    nLeft = area.Left + (area.Width - nWidth) / 2; nTop = area.Top + (area.Height - nHeight) / 2; break;
            }
        }

        /// <summary>Saves the window's state and bounds under sCfgPath in the user's profile.</summary>
        public void SaveableWindowPositionSaveHWnd(int hWnd, int nId, string sCfgPath)
        {
            Form form = Control.FromHandle(new IntPtr(hWnd)) as Form;
            if (form == null)
                return;
            Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            UP_Manager up = new UP_Manager();
            up.set_Value(sCfgPath + "\\window_state", form.WindowState.ToString());
            up.set_IntValue(sCfgPath + "\\left", r.Left);
            up.set_IntValue(sCfgPath + "\\top", r.Top);
            up.set_IntValue(sCfgPath + "\\width", r.Width);
            up.set_IntValue(sCfgPath + "\\height", r.Height);
        }

        /// <summary>Places the window from the bounds saved under sCfgPath (else at nLeft/nTop when both are set).</summary>
        public void SaveableWindowPositionLoadAndPlace(AWIN_IMultiMon pWindow, int nId, string sCfgPath, int nLeft, int nTop)
        {
            Form form = pWindow == null ? null : Control.FromHandle(new IntPtr(pWindow.Window)) as Form;
            if (form == null)
                return;
            UP_Manager up = new UP_Manager();
            int left = up.get_DefaultIntValue(sCfgPath + "\\left", nLeft);
            int top = up.get_DefaultIntValue(sCfgPath + "\\top", nTop);
            int width = up.get_DefaultIntValue(sCfgPath + "\\width", form.Width);
            int height = up.get_DefaultIntValue(sCfgPath + "\\height", form.Height);
            if (left == -1 && top == -1)
                return;
            Rectangle r = new Rectangle(left, top, width, height);
            if (pWindow.Clipping != AWIN_ClippingType.AWIN_NO_CLIP)
            {
                Rectangle area = Screen.FromRectangle(r).WorkingArea;
                r.Width = Math.Min(r.Width, area.Width);
                r.Height = Math.Min(r.Height, area.Height);
                r.X = Math.Max(area.Left, Math.Min(r.X, area.Right - r.Width));
                r.Y = Math.Max(area.Top, Math.Min(r.Y, area.Bottom - r.Height));
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = r;
            FormWindowState state;
            if (Enum.TryParse(up.get_DefaultValue(sCfgPath + "\\window_state", "Normal"), out state) && state != FormWindowState.Minimized)
                form.WindowState = state;
        }
    }

    public class UI_UIClass : UI_UI
    {
    }
}
