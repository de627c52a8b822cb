using System;

namespace WNDM
{
    /// <summary>
    /// Describes one user action on a bar element: which tool, on which monitor, with which
    /// buttons and keys.
    /// </summary>
    public class WNDM_UiEventArgs : EventArgs
    {
        public string ToolID;
        public string UserData;
        public int    MonitorID;
        public int    KeyboardStatus;
        public int    ButtonStatus;
        public int    PressedMouseButton;

        public WNDM_UiEventArgs()
        {
            Reset();
        }

        /// <summary>
        /// Clears every field so one instance can be reused for the next event.
        /// </summary>
        public void Reset()
        {
            ToolID = "";
            UserData = "";
            MonitorID = 0;
            KeyboardStatus = 0;
            ButtonStatus = 0;
            PressedMouseButton = 0;
        }
    }
}
