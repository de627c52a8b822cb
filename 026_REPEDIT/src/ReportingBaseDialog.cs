using System.Windows.Forms;

namespace REPEDIT
{
    /// <summary>
    /// Base of the reporting dialogs: a product form (appearance and UI factor of the client) shown as
    /// a fixed dialog without taskbar entry, over the owner it was created for.
    /// </summary>
    public class ReportingBaseDialog : Talredex.WND_BaseForm
    {
        private Form m_owner;

        public ReportingBaseDialog()
        {
            ShowInTaskbar = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += Dialog_Load;
        }

        public ReportingBaseDialog(Form owner)
            : this()
        {
            m_owner = owner;
        }

        /// <summary>When set, the dialog comes to the front of the desktop as it is shown.</summary>
        public bool IsBringDesktopToFront { get; set; }

        /// <summary>Shows the dialog modally, over its owner when bOverOwner is set and an owner is known.</summary>
        public DialogResult ShowDialog(bool bOverOwner)
        {
            if (IsBringDesktopToFront)
            {
                TopMost = true;
            }
            if (bOverOwner && m_owner != null && !m_owner.IsDisposed)
            {
                return base.ShowDialog(m_owner);
            }
            return base.ShowDialog();
        }

        /// <summary>Runs as the dialog loads; the dialogs override it to fill their controls.</summary>
        protected virtual void Dialog_Load(object sender, System.EventArgs e)
        {
        }
    }
}
