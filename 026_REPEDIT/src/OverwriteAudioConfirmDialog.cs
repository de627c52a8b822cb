/*
 * Asks one three-way question and hands the answer back through properties. The constructor lays
 * out a label, a check box and three buttons by hand. Each button's Click goes through the private
 * Close overload, which stores the choice and sets DialogResult; on a modal form, setting
 * DialogResult is what ends ShowDialog. Dialog_Load resets the choice to ShowDialog and clears the
 * box as the form loads, so closing with the window's close box reads the same as Cancel.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks, before recording on a report that was already transcribed, whether the new dictation
    /// overwrites the recorded audio or is appended to it. The caller reads RecordOnTranscribedReport
    /// (ShowDialog when the user cancelled) and NeverShowAgain after ShowDialog returns.
    /// </summary>
    public class OverwriteAudioConfirmDialog : ReportingBaseDialog
    {
        private readonly Label m_message = new Label();
        private readonly Button m_overwriteButton = new Button();
        private readonly Button m_appendButton = new Button();
        private readonly Button m_cancelButton = new Button();
        private readonly CheckBox m_neverShowAgain = new CheckBox();

        public OverwriteAudioConfirmDialog(Form owner)
            : base(owner)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            // Bounds are fixed in a 380x130 client area. The three 110-wide buttons sit at x 12,
            // 135 and 258, leaving 13 pixels between them and 12 at each edge.
            ClientSize = new System.Drawing.Size(380, 130);
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OVERWRITE_AUDIO_TITLE");

            m_message.SetBounds(12, 12, 356, 40);
            m_message.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OVERWRITE_AUDIO_MESSAGE");
            m_neverShowAgain.SetBounds(12, 58, 356, 20);
            m_neverShowAgain.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_DONT_SHOW");

            m_overwriteButton.SetBounds(12, 92, 110, 26);
            m_overwriteButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OVERWRITE_AUDIO_OVERWRITE");
            // No explicit close is needed: Close stores the choice and sets DialogResult, and
            // setting DialogResult is what ends the modal dialog.
            m_overwriteButton.Click += delegate { Close(enRecordOnTranscribedReport.Overwrite, DialogResult.OK); };
            m_appendButton.SetBounds(135, 92, 110, 26);
            m_appendButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OVERWRITE_AUDIO_APPEND");
            m_appendButton.Click += delegate { Close(enRecordOnTranscribedReport.Append, DialogResult.OK); };
            m_cancelButton.SetBounds(258, 92, 110, 26);
            m_cancelButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_CANCEL");
            // Cancel stores ShowDialog, the same value Dialog_Load starts from, so cancelling and
            // closing the window by other means give the same answer.
            m_cancelButton.Click += delegate { Close(enRecordOnTranscribedReport.ShowDialog, DialogResult.Cancel); };

            Controls.AddRange(new Control[] { m_message, m_neverShowAgain, m_overwriteButton, m_appendButton, m_cancelButton });
            // Enter presses Overwrite. Escape presses Cancel and so runs its Click handler.
            AcceptButton = m_overwriteButton;
            CancelButton = m_cancelButton;
        }

        /// <summary>The user's choice; ShowDialog when the dialog was cancelled.</summary>
        public enRecordOnTranscribedReport RecordOnTranscribedReport { get; private set; }

        /// <summary>Whether the choice is to be kept and the question not asked again.</summary>
        public bool NeverShowAgain
        {
            // A choice of ShowDialog means nothing was chosen, so a checked box after Cancel still
            // gives false.
            get { return RecordOnTranscribedReport != enRecordOnTranscribedReport.ShowDialog && m_neverShowAgain.Checked; }
        }

        protected override void Dialog_Load(object sender, EventArgs e)
        {
            RecordOnTranscribedReport = enRecordOnTranscribedReport.ShowDialog;
            m_neverShowAgain.Checked = false;
        }

        /// <summary>
        /// This overload has the same name as Form.Close but takes parameters and does not call it;
        /// the dialog ends because DialogResult is set.
        /// </summary>
        private void Close(enRecordOnTranscribedReport choice, DialogResult result)
        {
            RecordOnTranscribedReport = choice;
            DialogResult = result;
        }
    }
}
