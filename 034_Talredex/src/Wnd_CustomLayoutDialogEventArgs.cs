/*
 * Values exchanged through a custom layout event as public fields: rows and columns (default 1 by
 * 1), an all-monitors flag, a cancel flag and a monitor index.
 */
namespace Talredex
{
    using System;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public class Wnd_CustomLayoutDialogEventArgs : System.EventArgs
    {
        public int m_rows;
        public int m_cols;
        public bool m_bApplyToAllMonitors;
        public bool m_bCancelled;
        public int m_workMon;

        public Wnd_CustomLayoutDialogEventArgs()
        {
            m_rows = m_cols = 1;
        }
    }
}
