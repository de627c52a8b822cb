using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks how the voice profile is synchronized when the network is slow: offline through a
    /// folder, over the network, or skipped (not offered when synchronization is required). The
    /// caller reads SynchronizationMethod and SavePreference after ShowDialog returns, and asks for
    /// the offline folder with ShowFolderBrowser (OfflineSyncPath).
    /// </summary>
    public class OfflineSyncDialog : ReportingBaseDialog
    {
        private readonly Label m_message = new Label();
        private readonly Button m_offlineButton = new Button();
        private readonly Button m_networkButton = new Button();
        private readonly Button m_skipButton = new Button();
        private readonly CheckBox m_savePreference = new CheckBox();

        public OfflineSyncDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(380, 150);
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_TITLE");

            m_message.SetBounds(12, 12, 356, 60);
            m_message.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_MESSAGE") + Environment.NewLine +
                             LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_MESSAGE_2");
            m_savePreference.SetBounds(12, 78, 356, 20);
            m_savePreference.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_DONT_SHOW");

            m_offlineButton.SetBounds(12, 112, 110, 26);
            m_offlineButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_BTN");
            m_offlineButton.Click += delegate { Choose(enSynchronizationMethod.OFFLINE); };
            m_networkButton.SetBounds(135, 112, 110, 26);
            m_networkButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_NEWORK");
            m_networkButton.Click += delegate { Choose(enSynchronizationMethod.NETWORK); };
            m_skipButton.SetBounds(258, 112, 110, 26);
            m_skipButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_SKIP");
            m_skipButton.Click += delegate { Choose(enSynchronizationMethod.SKIP); };

            Controls.AddRange(new Control[] { m_message, m_savePreference, m_offlineButton, m_networkButton, m_skipButton });
        }

        /// <summary>The chosen method; FAILED when the dialog was closed without a choice.</summary>
        public enSynchronizationMethod SynchronizationMethod { get; private set; }

        /// <summary>Whether the chosen method is to be saved as the user's offline sync mode.</summary>
        public bool SavePreference
        {
            get { return SynchronizationMethod != enSynchronizationMethod.FAILED && m_savePreference.Checked; }
        }

        /// <summary>The folder chosen with ShowFolderBrowser.</summary>
        public string OfflineSyncPath { get; private set; }

        /// <summary>Shows the choice; skipping is offered only when synchronization is not required.</summary>
        public new void ShowDialog(bool bSynchronizationRequired)
        {
            SynchronizationMethod = enSynchronizationMethod.FAILED;
            m_savePreference.Checked = false;
            m_skipButton.Enabled = !bSynchronizationRequired;
            base.ShowDialog();
        }

        /// <summary>Asks for the offline synchronization folder; OfflineSyncPath holds it after OK.</summary>
        public DialogResult ShowFolderBrowser(string description)
        {
            using (FolderBrowserDialog browser = new FolderBrowserDialog())
            {
                browser.Description = description;
                browser.SelectedPath = OfflineSyncPath ?? string.Empty;
                DialogResult result = browser.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    OfflineSyncPath = browser.SelectedPath;
                }
                return result;
            }
        }

        private void Choose(enSynchronizationMethod method)
        {
            SynchronizationMethod = method;
            DialogResult = DialogResult.OK;
        }
    }
}
