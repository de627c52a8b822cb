/*
 * Puts user32 and gdi32 entry points behind static methods, each routed through call<T>. call<T>
 * answers a fixed fallback instead of calling Win32 when the platform check failed or an earlier
 * call hit a missing DLL or entry point. The platform flag starts from the OS and Mono check and
 * can only drop to false afterwards, so one failed load switches every later wrapper to its
 * fallback. GetFocus has its own managed fallback that walks the active form's controls.
 * DrawGdiRectangle selects a caller's pen and brush into the Graphics' device context, draws, and
 * restores the previous objects.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Talredex
{
    /// <summary>
    /// The Win32 calls that the windows use (redraw locking, GDI pens and brushes, focus, window
    /// placement). Where user32/gdi32 can't be had (Mono on Linux) each call does nothing and answers
    /// the neutral value (no window, no handle, no change).
    /// </summary>
    public static class Wnd_Win32NativeServices
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_SIZING = 0x0214;
        public const int WM_MOVING = 0x0216;
        public const int WM_MOUSEACTIVATE = 0x0021;
        public const int MA_NOACTIVATE = 3;
        public const int MA_NOACTIVATEANDEAT = 4;

        public const int WMSZ_LEFT = 1;
        public const int WMSZ_RIGHT = 2;
        public const int WMSZ_TOP = 3;
        public const int WMSZ_TOPLEFT = 4;
        public const int WMSZ_TOPRIGHT = 5;
        public const int WMSZ_BOTTOM = 6;
        public const int WMSZ_BOTTOMLEFT = 7;
        public const int WMSZ_BOTTOMRIGHT = 8;

        public const int GDI_STOCK_WHITE_BRUSH = 0;
        public const int GDI_STOCK_NULL_BRUSH = 5;
        public const int GDI_STOCK_NULL_PEN = 8;

        public static readonly IntPtr HWND_TOP = IntPtr.Zero;

        public enum PenStyles
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4,
            PS_NULL = 5
        }

        /// <summary>
        /// Sequential layout keeps the four ints in Win32 RECT order, so the struct can carry the
        /// rectangle of a sizing drag, as WindowSizingHandler does.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ManagedRECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// These are declarations only. DllImport resolves the library on the first call, so a
        /// missing DLL surfaces as an exception inside call&lt;T&gt; rather than when the type
        /// loads.
        /// </summary>
        private static class Native
        {
            [DllImport("user32.dll")] public static extern bool LockWindowUpdate(IntPtr hWndLock);
            [DllImport("user32.dll")] public static extern IntPtr GetFocus();
            [DllImport("user32.dll")] public static extern IntPtr WindowFromPoint(Point p);
            [DllImport("user32.dll", CharSet = CharSet.Auto)] public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
            [DllImport("user32.dll")] public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
            [DllImport("user32.dll")] public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
            [DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);
            [DllImport("user32.dll")] public static extern uint MapVirtualKey(uint uCode, uint uMapType);
            [DllImport("user32.dll")] public static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
            [DllImport("gdi32.dll")] public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);
            [DllImport("gdi32.dll")] public static extern IntPtr CreateSolidBrush(int crColor);
            [DllImport("gdi32.dll")] public static extern bool DeleteObject(IntPtr hObject);
            [DllImport("gdi32.dll")] public static extern IntPtr GetStockObject(int fnObject);
            [DllImport("gdi32.dll")] public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
            [DllImport("gdi32.dll")] public static extern bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom);
        }

        /// <summary>
        /// True only on Windows NT outside Mono. call&lt;T&gt; can later set it false, but nothing
        /// sets it back to true.
        /// </summary>
        private static bool s_bNative = Environment.OSVersion.Platform == PlatformID.Win32NT && Type.GetType("Mono.Runtime") == null;

        /// <summary>
        /// The two load exceptions are turned into the fallback for this call and, by clearing
        /// s_bNative, for every later call. Any other exception from the native call propagates to
        /// the caller.
        /// </summary>
        private static T call<T>(Func<T> f, T fallback)
        {
            if (!s_bNative)
                return fallback;
            try
            {
                return f();
            }
            catch (DllNotFoundException) { s_bNative = false; }
            catch (EntryPointNotFoundException) { s_bNative = false; }
            return fallback;
        }

        public static int GDI_RGB(int r, int g, int b)
        {
            // Uses the COLORREF layout, with red in the low byte and blue in the third.
            // GDI_RGB(255, 128, 0) gives 0xFF | 0x8000 = 0x80FF (33023). Each part is masked to 8
            // bits, so 256 becomes 0.
            return (r & 0xFF) | ((g & 0xFF) << 8) | ((b & 0xFF) << 16);
        }

        public static bool LockWindowUpdate(IntPtr hWndLock) { return call(() => Native.LockWindowUpdate(hWndLock), false); }

        /// <summary>
        /// The focused window; without Win32, the handle of the focused managed control.
        /// </summary>
        public static IntPtr GetFocus()
        {
            // If the native call fails to load, this call returns IntPtr.Zero and later calls take
            // the managed walk below.
            if (s_bNative)
                return call(() => Native.GetFocus(), IntPtr.Zero);
            System.Windows.Forms.Form f = System.Windows.Forms.Form.ActiveForm;
            System.Windows.Forms.Control c = f;
            // Descends through nested container controls via ActiveControl to the innermost
            // focused control. With no active form c is null and Zero is returned, as it is for a
            // control whose handle isn't created.
            while (c is System.Windows.Forms.ContainerControl && ((System.Windows.Forms.ContainerControl)c).ActiveControl != null)
                c = ((System.Windows.Forms.ContainerControl)c).ActiveControl;
            return c != null && c.IsHandleCreated ? c.Handle : IntPtr.Zero;
        }

        public static IntPtr WindowFromPoint(Point p) { return call(() => Native.WindowFromPoint(p), IntPtr.Zero); }
        public static IntPtr FindWindow(string lpClassName, string lpWindowName) { return call(() => Native.FindWindow(lpClassName, lpWindowName), IntPtr.Zero); }
        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam) { return call(() => Native.SendMessage(hWnd, msg, wParam, lParam), IntPtr.Zero); }
        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong) { return call(() => Native.SetWindowLong(hWnd, nIndex, dwNewLong), 0); }
        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags) { return call(() => Native.SetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, uFlags), false); }
        /// <summary>
        /// MapVirtualKey answers uint, so the fallback is written 0u to match before the result is
        /// cast to int.
        /// </summary>
        public static int MapVirtualKey(uint uCode, uint uMapType) { return (int)call(() => Native.MapVirtualKey(uCode, uMapType), 0u); }
        public static int GetGuiResources(IntPtr hProcess, int uiFlags) { return call(() => Native.GetGuiResources(hProcess, uiFlags), 0); }
        public static IntPtr CreatePen(PenStyles style, int nWidth, int crColor) { return call(() => Native.CreatePen((int)style, nWidth, crColor), IntPtr.Zero); }
        public static IntPtr CreateSolidBrush(int crColor) { return call(() => Native.CreateSolidBrush(crColor), IntPtr.Zero); }
        /// <summary>
        /// A zero handle returns false without calling GDI, so the Zero that CreatePen or
        /// CreateSolidBrush give without Win32 can be passed here.
        /// </summary>
        public static bool DeleteObject(IntPtr hObject) { return hObject != IntPtr.Zero && call(() => Native.DeleteObject(hObject), false); }
        public static IntPtr GetStockObject(int fnObject) { return call(() => Native.GetStockObject(fnObject), IntPtr.Zero); }
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj) { return call(() => Native.SelectObject(hdc, hgdiobj), IntPtr.Zero); }
        public static bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom) { return call(() => Native.Rectangle(hdc, left, top, right, bottom), false); }

        /// <summary>
        /// Fills rect with the GDI brush and outlines it with the GDI pen; without Win32 nothing is
        /// drawn.
        /// </summary>
        public static void DrawGdiRectangle(Graphics graph, IntPtr hPen, IntPtr hBrush, System.Drawing.Rectangle rect)
        {
            // Checked before GetHdc, so without Win32 the Graphics is neither locked nor released.
            if (!s_bNative)
                return;
            IntPtr hdc = graph.GetHdc();
            try
            {
                // The previous pen and brush are kept and selected back in reverse order, leaving
                // the device context as it was before ReleaseHdc.
                IntPtr oldPen = SelectObject(hdc, hPen);
                IntPtr oldBrush = SelectObject(hdc, hBrush);
                Rectangle(hdc, rect.Left, rect.Top, rect.Right, rect.Bottom);
                SelectObject(hdc, oldBrush);
                SelectObject(hdc, oldPen);
            }
            finally
            {
                // Placed in finally so the Graphics is released even if a call throws, since the
                // Graphics can't be drawn on while its HDC is held.
                graph.ReleaseHdc(hdc);
            }
        }
    }
}
