/*
 * Each public question method picks a message ID and which of Recover and Start over to show. It
 * passes them through Ask, which looks up the text, to ShowQuestion; LinkedCancelOrNew builds its
 * text itself. ShowQuestion resets the answer to Cancel, fills the label and shows the dialog
 * modally over the owner, blocking until a button or the close box ends it. The button handlers
 * store Recover, New or Cancel, and the caller reads RecoveryMode once the question method
 * returns. Cancel is shown for every question.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks how to go on when unsaved work of a report was found: recover it, start over (new,
    /// edit or append, as the case names) or cancel. Each question method shows the dialog and
    /// leaves the answer in RecoveryMode.
    /// </summary>
    public class RecoveryDialog : ReportingBaseDialog
    {
        private Label labelMessage;
        private Button btnRecover;
        private Button btnNew;
        private Button btnCancel;
        private enRecoveryMode m_recoveryMode = enRecoveryMode.Cancel;

        public RecoveryDialog(Form owner)
            : base(owner)
        {
            InitializeComponent();
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_RECOVERY_DIALOG_TITLE");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        /// <summary>The user's answer to the last question.</summary>
        public enRecoveryMode RecoveryMode
        {
            get { return m_recoveryMode; }
        }

        /// <summary>
        /// This question and the four below it show both buttons and differ only in the message ID.
        /// </summary>
        public void RecoverFromRecoveryFileOrNew()
        {
            Ask("IDS_REP_RECOVER_FROM_FILE_OR_NEW", true, true);
        }

        public void RecoverFromRecoveryFileOrEdit()
        {
            Ask("IDS_REP_RECOVER_FROM_FILE_OR_EDIT", true, true);
        }

        public void RecoverFromRecoveryFileOrAppend()
        {
            Ask("IDS_REP_RECOVER_FROM_FILE_OR_APPEND", true, true);
        }

        public void RecoverFromDB()
        {
            Ask("IDS_REP_RECOVER_FROM_DB", true, true);
        }

        public void RecoverGracePeriod()
        {
            Ask("IDS_REP_RECOVER_GRACE_PERIOD", true, true);
        }

        /// <summary>The recovery file is gone: only starting over or cancelling remain.</summary>
        public void NoRecoveryFile()
        {
            // Uses the same message as RecoverFromRecoveryFileOrNew, with Recover hidden.
            Ask("IDS_REP_RECOVER_FROM_FILE_OR_NEW", false, true);
        }

        /// <summary>Unsaved work of linked studies exists under another primary study: start over or cancel.</summary>
        public void LinkedCancelOrNew(LinkedRecoveryMetaData linkedMetaData)
        {
            string message = LanguageSupport.Instance.GetMsgString("IDS_REP_RECOVER_FROM_FILE_OR_NEW");
            if (linkedMetaData != null)
            {
                // Appends, on a new line, the primary study's accession, description, date and
                // modality joined by single spaces; with null metadata the message stands alone.
                message += Environment.NewLine + string.Format("{0} {1} {2} {3}", linkedMetaData.PrimaryAccession, linkedMetaData.PrimaryDescription, linkedMetaData.PrimaryDate, linkedMetaData.PrimaryModality);
            }
            ShowQuestion(message, false, true);
        }

        private void Ask(string messageId, bool bRecover, bool bNew)
        {
            ShowQuestion(LanguageSupport.Instance.GetMsgString(messageId), bRecover, bNew);
        }

        private void ShowQuestion(string message, bool bRecover, bool bNew)
        {
            // Resetting first means an earlier answer never carries over, and closing with the
            // close box leaves Cancel.
            m_recoveryMode = enRecoveryMode.Cancel;
            labelMessage.Text = message;
            btnRecover.Visible = bRecover;
            btnNew.Visible = bNew;
            ShowDialog(true);
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            m_recoveryMode = enRecoveryMode.Recover;
            // The DialogResult ends the modal loop, but ShowQuestion drops ShowDialog's return
            // value, so m_recoveryMode carries the answer.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            m_recoveryMode = enRecoveryMode.New;
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_recoveryMode = enRecoveryMode.Cancel;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// btnCancel is the CancelButton, so Escape answers Cancel. Recover and Start over keep the
        /// English texts set here; the constructor localizes only the title and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            labelMessage = new Label();
            btnRecover = new Button();
            btnNew = new Button();
            btnCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new System.Drawing.Point(20, 20);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(340, 60);
            btnRecover.Location = new System.Drawing.Point(60, 90);
            btnRecover.Name = "btnRecover";
            btnRecover.Size = new System.Drawing.Size(90, 25);
            btnRecover.Text = "Recover";
            btnRecover.Click += new EventHandler(btnRecover_Click);
            btnNew.Location = new System.Drawing.Point(156, 90);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(90, 25);
            btnNew.Text = "Start over";
            btnNew.Click += new EventHandler(btnNew_Click);
            btnCancel.Location = new System.Drawing.Point(252, 90);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(90, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(380, 130);
            Controls.Add(labelMessage);
            Controls.Add(btnRecover);
            Controls.Add(btnNew);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "RecoveryDialog";
            ResumeLayout(false);
        }
    }
}
